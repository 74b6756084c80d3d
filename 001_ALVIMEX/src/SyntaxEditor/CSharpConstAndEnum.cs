/*
 * Provides display items for Windows Forms lists and grid combo boxes: each wraps a value (an
 * enum, two object instances, a type or a reflected method) and overrides ToString so the control
 * shows its Name or Text. EnumItem's static helpers search a DataGridViewComboBoxCell's Items by
 * that display text, either returning the matching enum or making the matching item the cell's
 * value. ReflectionInfoItem renders a method name, adding its parameter names once
 * MustAddParameters is set, and EnumList turns any enum type into value and name pairs. UserAccess
 * raises PropertyChanged whenever its Text is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SyntaxEditor
{
    public class EnumItem
    {
        Enum _value;
        public string Name { get; set; }
        public Enum EnumValue { get => _value; }

        public EnumItem(string name, Enum value)
        {
            Name = name; _value = value;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Compares display names with ordinal, case-sensitive equality and returns the first
        /// match's enum, or null when nothing matches. Every item is cast with as, so an item that
        /// is not an EnumItem becomes null and its Name access throws.
        /// </summary>
        public static Enum Find(DataGridViewComboBoxCell cbCell, string value)
        {

            foreach (var item in cbCell.Items)
            {
                if ((item as EnumItem).Name == value)
                    return (item as EnumItem).EnumValue;
            }
            return null;
        }
        /// <summary>
        /// Keeps scanning after a match, so with duplicate names the last matching item's name becomes
        /// the cell's Value. No match leaves Value untouched, and the return is null either way.
        /// </summary>
        public static Enum Select(DataGridViewComboBoxCell cbCell, string value)
        {

            foreach (var item in cbCell.Items)
            {
                if ((item as EnumItem).Name == value)
                    cbCell.Value = (item as EnumItem).Name;
            }
            return null;
        }
    }
    public class ClassNameConst
    {
        public const string Appli = "Appli";
        public const string AppliScene = "Appli.Scene";
        public const string AppliCatalog = "Appli.Catalog";
        public const string AppliDico = "Appli.Dico";
    }
    public class ClassNameClassInstanceItem
    {

        public string Name { get; set; }
        public object ReflectionInstance { get; set; }
        public object RunInstance { get; set; }
        public ClassNameClassInstanceItem(string name, object reflectionInstance, object runInstance)
        {
            Name = name;
            ReflectionInstance = reflectionInstance;
            RunInstance = runInstance;
        }

        public override string ToString()
        {
            return Name;
        }
    }
    public class TextTypeCoupleItem
    {
        public string Text { get; set; }
        public Type Type { get; set; }

        public TextTypeCoupleItem(string name, Type type)
        {
            Text = name;
            Type = type;
        }
        public override string ToString()
        {
            return Text;
        }
    }
    public class ReflectionInfoItem
    {
        public System.Reflection.MethodInfo MethodInfo { get; set; }
        public System.Reflection.ParameterInfo[] ParameterInfo { get; set; }
        /// <summary>
        /// False after construction; set it afterwards to make ToString append the parameter list.
        /// </summary>
        public bool MustAddParameters = false;
        public object Value { get; set; }

        public ReflectionInfoItem(System.Reflection.MethodInfo info, System.Reflection.ParameterInfo[] param)
        {
            MethodInfo = info;
            ParameterInfo = param;
            MustAddParameters = false;
        }

        public override string ToString()
        {
            // Example: Foo(a, b, CallParams p) with MustAddParameters true builds "a, b, ", then
            // "Foo(a, b, )", and the final Replace trims it to "Foo(a, b)"; a method without
            // parameters gives "Foo()". Names are read from MethodInfo.GetParameters, not from the
            // ParameterInfo property, and any name containing CallParams is skipped.
            string resultat = MethodInfo.Name;
            string sParam = string.Empty;
            if (MustAddParameters)
            {
                foreach (var item in MethodInfo.GetParameters())
                {
                    if (!item.Name.Contains("CallParams"))
                    {
                        sParam += item.Name;
                        sParam += ", ";
                    }
                }

                resultat += "(";
                resultat += sParam;
                resultat += ")";
                resultat = resultat.Replace(", )", ")");
            }
            return resultat;
        }
    }
    public class SdkParameterInfo
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }

    public class EnumList
    {
        public static IEnumerable<KeyValuePair<T, string>> Of<T>()
        {
            // GetValues throws ArgumentException when T is not an enum. The result is a
            // materialized list in GetValues order, with each name taken from the value's
            // ToString.
            return Enum.GetValues(typeof(T)).Cast<T>().Select(p => new KeyValuePair<T, string>(p, p.ToString())).ToList();
        }
    }
    public class UserAccess : INotifyPropertyChanged
    {
        private string access;
        public int AccessId { get; set; }
        public string Text
        {
            get { return access; }
            set
            {
                access = value;
                RaisePropertyChanged(nameof(Text));
            }
        }

        public override string ToString()
        {
            return Text;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
