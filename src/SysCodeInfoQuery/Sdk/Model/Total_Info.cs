/*
 * Holds a query position and a summary count; although it derives from ObservableObject, its
 * setters raise no change notification.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.SysCodeInfoQuery.Sdk.Model
{
    public class Total_Info : ObservableObject
    {
        private long queryPosition;
        private int summCount;

        public long QueryPosition
        {
            get
            {
                return this.queryPosition;
            }
            set
            {
                // A view bound here picks up a new value only when it reads the property again.
                this.queryPosition = value;
            }
        }

        public int SummCount
        {
            get
            {
                return this.summCount;
            }
            set
            {
                this.summCount = value;
            }
        }
    }
}
