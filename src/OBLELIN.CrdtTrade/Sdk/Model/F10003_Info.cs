/*
 * Holds a branch number, a config number and one config value each as char, int and string in a
 * bindable object. Each setter writes its backing field and then calls RaisePropertyChanged with a
 * lambda that names that same property.
 */
using HSUCF.WPF.Core;

namespace OBLELIN.CrdtTrade.Sdk.Model
{
    public class F10003_Info : ObservableObject
    {
        private int _BranchNo;

        public int BranchNo
        {
            get { return _BranchNo; }
            // The setter has no equality check of its own, so assigning an unchanged value still
            // calls RaisePropertyChanged.
            set { _BranchNo = value; RaisePropertyChanged(() => BranchNo); }
        }
        private int _ConfigNo;

        public int ConfigNo
        {
            get { return _ConfigNo; }
            set { _ConfigNo = value; RaisePropertyChanged(() => ConfigNo); }
        }
        private char _CharConfig;

        public char CharConfig
        {
            get { return _CharConfig; }
            set { _CharConfig = value; RaisePropertyChanged(() => CharConfig); }
        }
        private int _IntConfig;

        public int IntConfig
        {
            get { return _IntConfig; }
            set { _IntConfig = value; RaisePropertyChanged(() => IntConfig); }
        }
        /// <summary>
        /// Backing fields start at their type defaults, so StrConfig reads null and CharConfig '\0'
        /// until a value is assigned.
        /// </summary>
        private string _StrConfig;

        public string StrConfig
        {
            get { return _StrConfig; }
            set { _StrConfig = value; RaisePropertyChanged(() => StrConfig); }
        }
    }
}
