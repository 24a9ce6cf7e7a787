/*
 * Holds one CommandManager shared through a static property, built from the HsufContext API and
 * TCP handlers on first read and reused afterwards.
 */
using OBLELIN.OptCodeInfoQuery.Sdk.Command;
using HSUF.Framework;

namespace OBLELIN.OptCodeInfoQuery
{
    public class _Context
    {
        private static CommandManager _cmdManger;
        public static CommandManager CmdManger
        {
            get
            {
                if (_cmdManger == null)
                {
                    _cmdManger = new CommandManager(HsufContext.ApiHandler, HsufContext.TcpApiHandler);
                }
                return _cmdManger;
            }
        }
    }
}
