/*
 * Supplies the binding name under which Plugin registers the action-calling target binding.
 */
using System;
using MvvmCross.Binding;

namespace QuasaDex.Misc.Droid
{
    public class NMBinding
    {
        public static string Object
        {
            get
            {
                return "Object";
            }
        }
    }
}
