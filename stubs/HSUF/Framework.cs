// 替身：代替厂商框架（HSUF.Framework / HSUCF.WPF.Core）的非界面部分——宿主上下文、日志、令牌、视图模型基类。
// 只含本项目调用到的成员，按 src 的调用方式写成，不是厂商的代码。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using HSUF.Framework.Models;
using HSUF.TCP.Core.Business.Model;
using HSUF.TCP.Core.Sdk;
using HSUF.Wpf.Core.Sdk;

namespace HSUF.Framework
{
    /// <summary>宿主上下文，由宿主在登录时设置</summary>
    public static class HsufContext
    {
        public static ApiHandler ApiHandler;
        public static TcpApiHandler TcpApiHandler;
        public static OperatorInfo CurrOpeartor = new OperatorInfo();
        public static bool IsTcpMode;
        public static UfcDictionary UfcDic = new UfcDictionary();
    }

    public static class UcfContext
    {
        public static void LogError(string message)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + message);
        }
    }

    /// <summary>登录应答的消息头，uToken 为主机令牌</summary>
    public static class TcpToken
    {
        public static TcpMsgHeader Head;
    }
}

namespace HSUF.Framework.Models
{
    public class OperatorInfo
    {
        public string OperatorNo { get; set; }
        public int OperatorBranch { get; set; }
        public string OpStation { get; set; }
    }

    public class SysDictionary
    {
        public string DictPrompt { get; set; }
    }

    /// <summary>数据字典：字典条目 → (键 → 提示)</summary>
    public class UfcDictionary
    {
        public Dictionary<string, Dictionary<string, string>> Entries { get; set; } = new Dictionary<string, Dictionary<string, string>>();

        public SysDictionary GetSysDictionaryByDictEntry(string dictEntry, string subEntry)
        {
            string prompt = subEntry;
            if (Entries.TryGetValue(dictEntry, out var items))
            {
                items.TryGetValue(subEntry, out prompt);
            }
            return new SysDictionary { DictPrompt = prompt ?? subEntry };
        }
    }
}

namespace HSUF.Wpf.Core.Sdk
{
    /// <summary>框架的 HTTP 接口句柄；本项目只把它交给 CommandManager</summary>
    public class ApiHandler
    {
    }
}

namespace HSUCF.WPF.Core
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(NameOf(property));
        }

        protected static string NameOf<T>(Expression<Func<T>> property)
        {
            return ((MemberExpression)property.Body).Member.Name;
        }
    }

    /// <summary>按属性表达式存取值并通知变更</summary>
    public class ViewModelBase : ObservableObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public T GetValue<T>(Expression<Func<T>> property)
        {
            return values.TryGetValue(NameOf(property), out object value) ? (T)value : default(T);
        }

        public void SetValue<T>(Expression<Func<T>> property, T value)
        {
            string name = NameOf(property);
            if (values.TryGetValue(name, out object old) && Equals(old, value))
            {
                return;
            }
            values[name] = value;
            RaisePropertyChanged(name);
        }
    }
}
