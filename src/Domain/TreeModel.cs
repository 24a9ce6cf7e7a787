using System.Collections.ObjectModel;

namespace OBLELIN.Domain.Models
{
    /// <summary>
    /// 树形节点
    /// </summary>
    public class TreeModel
    {
        /// <summary>
        /// 节点取值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 节点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<TreeModel> Children { get; set; }
    }
}
