/*
 * Holds a method parameter's name, its Type and an optional value. ToString returns only the name,
 * so list controls that display items by ToString show the parameter name.
 */
using System;

namespace ALVIMEX.Plugin.DeveloperTools {
    class MethodParameterListItem {
        private string _name;
        private Type _type;
        private object _value;

        /// <summary>
        /// With this constructor, Value stays null until it is set.
        /// </summary>
        public MethodParameterListItem(string name, Type type) {
            _name = name;
            _type = type;
        }

        public MethodParameterListItem(string name, Type type, object value) {
            _name = name;
            _type = type;
            _value = value;
        }

        /// <summary>
        /// Nom du paramètre
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Type du paramètre (string, int, double, bool, etc...)
        /// </summary>
        public Type Type { get => _type; set => _type = value; }

        /// <summary>
        /// Valeur du paramètre
        /// </summary>
        public object Value { get => _value; set => _value = value; }

        public override string ToString() {
            return _name;
        }
    }
}
