// 替身：代替厂商框架（HSUF.Framework.Core.Plugin / HSUCF.WPF）的 WPF 部分——插件基类、插件视图模型、命令、消息框、时间转换。
// 只含本项目调用到的成员，按 src 的调用方式写成，不是厂商的代码。
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using HSUCF.WPF.Core;

namespace HSUF.Framework.Core.Plugin
{
    /// <summary>插件视图模型：加载时由插件填入所在窗口</summary>
    public class UfcViewModel : ViewModelBase
    {
        public Window CurrentWindow { get; set; }
    }

    /// <summary>插件视图：加载后执行一次视图模型的 PluginLoadedCommand，参数为视图本身</summary>
    public class UfcPluginBase : UserControl
    {
        public bool IsActivated { get; private set; }

        public UfcPluginBase()
        {
            Loaded += (s, e) =>
            {
                if (IsActivated || !(DataContext is UfcViewModel vm))
                {
                    return;
                }
                vm.CurrentWindow = Window.GetWindow(this);
                IsActivated = true;
                (vm.GetType().GetProperty("PluginLoadedCommand")?.GetValue(vm) as ICommand)?.Execute(this);
            };
        }

        public void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            DataContext = new T();
        }
    }
}

namespace HSUCF.WPF.Core
{
    public class RelayCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }

    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter is T t ? t : default(T));
        }

        public void Execute(object parameter)
        {
            execute(parameter is T t ? t : default(T));
        }
    }

    /// <summary>柜台时间 HHmmssfff 转为 HH:mm:ss</summary>
    public class TimeConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string time = (value?.ToString() ?? "").PadLeft(9, '0');
            return time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

namespace HSUCF.WPF.Controls
{
    public static class HsMessageBox
    {
        public static MessageBoxResult Show(string message)
        {
            return MessageBox.Show(message);
        }

        public static MessageBoxResult Show(string message, string caption)
        {
            return MessageBox.Show(message, caption);
        }

        public static MessageBoxResult Show(string message, string caption, MessageBoxButton button)
        {
            return MessageBox.Show(message, caption, button);
        }

        public static MessageBoxResult Show(string message, bool isDialog)
        {
            return MessageBox.Show(message);
        }

        public static MessageBoxResult Show(Window owner, string message, bool isDialog)
        {
            return owner == null ? MessageBox.Show(message) : MessageBox.Show(owner, message);
        }
    }
}
