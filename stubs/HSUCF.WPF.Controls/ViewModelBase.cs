// 替身（stand-in）：交易客户端框架 HSUCF.WPF.Core 的 ViewModelBase，只含本插件调用的成员。
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace HSUCF.WPF.Core
{
    /// <summary>
    /// 视图模型基类：属性值按属性名保存，未赋值时为 default(T)，赋值时发出变更通知
    /// </summary>
    public class ViewModelBase : ObservableObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        protected T GetValue<T>(Expression<Func<T>> propertyExpression)
        {
            object value;
            return _values.TryGetValue(GetPropertyName(propertyExpression), out value) ? (T)value : default(T);
        }

        protected void SetValue<T>(Expression<Func<T>> propertyExpression, T value)
        {
            _values[GetPropertyName(propertyExpression)] = value;
            RaisePropertyChanged(propertyExpression);
        }
    }
}
