// 替身（stand-in）：交易客户端框架 HSUCF.WPF.Core 的 ObservableObject，只含本插件调用的成员。
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace HSUCF.WPF.Core
{
    /// <summary>
    /// 属性变更通知基类
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 以属性表达式发出变更通知
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(GetPropertyName(propertyExpression)));
        }

        /// <summary>
        /// 取表达式所指的属性名
        /// </summary>
        protected static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}
