// 替身（stand-in）：交易客户端框架 HSUF.Framework.Models 的 NameValue 与系统字典（LocalStorage）。
// 字典从随替身发布的纯文本文件 SysDictionary.txt 读取，每行：字典条目<Tab>子项<Tab>提示。
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HSUF.Framework.Models
{
    /// <summary>
    /// 名称与取值
    /// </summary>
    public class NameValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}

namespace HSUF.Framework.Models.LocalStorage
{
    /// <summary>
    /// 字典项
    /// </summary>
    public class UfcDictionaryItem
    {
        public string DictEntry { get; set; }

        public string SubEntry { get; set; }

        public string DictPrompt { get; set; }
    }

    /// <summary>
    /// 系统字典
    /// </summary>
    public class UfcDictionary
    {
        private readonly List<UfcDictionaryItem> _items;

        /// <summary>
        /// 读取字典文件；空行与 # 开头的行略过
        /// </summary>
        public UfcDictionary(string path)
        {
            _items = File.ReadAllLines(path, Encoding.UTF8)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split('\t'))
                .Select(parts => new UfcDictionaryItem { DictEntry = parts[0], SubEntry = parts[1], DictPrompt = parts[2] })
                .ToList();
        }

        /// <summary>
        /// 按字典条目取其字典项，保持文件中的顺序
        /// </summary>
        public List<UfcDictionaryItem> GetSysDictionaryByDictEntry(string dictEntry)
        {
            return _items.Where(o => o.DictEntry == dictEntry).ToList();
        }
    }
}
