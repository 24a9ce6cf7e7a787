/*
 * View-model item pairing a name with a checked flag and an enabled flag.
 */
using HSUCF.WPF.Core;
using OBLELIN.Domain;

namespace OBLELIN.OptCodeInfoQuery.Common
{
    public class SomeFlag : ViewModelBase
    {
        public string Name { set; get; }

        /// <summary>
        /// Unlike Name, these two flags are kept through ViewModelBase's GetValue/SetValue rather
        /// than through a backing field.
        /// </summary>
        public bool Ischeckflag
        {
            get { return GetValue(() => Ischeckflag); }
            set { SetValue(() => Ischeckflag, value); }
        }

        public bool IsEnable
        {
            get { return GetValue(() => IsEnable); }
            set { SetValue(() => IsEnable, value); }
        }
    }
}
