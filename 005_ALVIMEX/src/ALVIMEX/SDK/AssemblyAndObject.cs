/*
 * Pairs a loaded assembly with the one instance created from it.
 */
using System.Reflection;

namespace ALVIMEX.SDK
{
    public class AssemblyAndObject
    {
        public Assembly m_assembly;
        public object m_object;
    }
}
