// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Device = Android.Host.AndroidDevice;

namespace Android.Views
{
    /// <summary>Builds views from the layout files of the resources folder; a Factory2 is asked first for each element.</summary>
    public partial class LayoutInflater : Java.Lang.Object
    {
        internal LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }
        public IFactory2 Factory2 { get; set; }

        public static LayoutInflater From(Context context) => (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

        public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext) { Factory2 = Factory2 };

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // The root argument is used only for attaching: with a root but attachToRoot false,
            // Android still uses root to give the inflated view its layout parameters, while this
            // stub leaves LayoutParameters unset.
            var view = Build(root, XDocument.Load(Device.Require().Resources.Table.File(resource, "layout")).Root);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Build(View parent, XElement element)
        {
            var attrs = new XmlAttributeSet(element);
            // Every element is looked up as a view class, so tags such as merge and include, which
            // Android handles specially, fail here with an InflateException.
            var name = element.Name.LocalName;
            var view = Factory2?.OnCreateView(parent, name, Context, attrs) ?? CreateViewFromTag(parent, name, Context, attrs);
            foreach (var child in element.Elements())
                (view as ViewGroup ?? throw new InflateException($"{view.GetType().Name} cannot have children")).AddView(Build(view, child));
            return view;
        }

        public View CreateViewFromTag(View parent, string name, Context context, IAttributeSet attrs)
        {
            var type = FindViewType(name) ?? throw new InflateException($"Error inflating class {name}");
            try
            {
                return (View)Activator.CreateInstance(type, context, attrs);
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException($"Error inflating class {name}", e.InnerException);
            }
        }

        static Dictionary<string, Type> _types;
        static int _assemblyCount;

        static Type FindViewType(string name)
        {
            // Android also tries the android.webkit. and android.app. prefixes, uses android.view.
            // for View, and matches names case-sensitively; this stub tries only android.widget.
            // and ignores case.
            var key = (name.Contains('.') ? name : "android.widget." + name).ToLowerInvariant();
            lock (typeof(LayoutInflater))
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (_types == null || (!_types.ContainsKey(key) && assemblies.Length != _assemblyCount))
                {
                    _assemblyCount = assemblies.Length;
                    _types = new Dictionary<string, Type>();
                    var mine = typeof(View).Assembly;
                    foreach (var a in assemblies.Where(a => a == mine || a.GetReferencedAssemblies().Any(r => r.Name == mine.GetName().Name)))
                        foreach (var t in Device.TypesOf(a).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters))
                        {
                            _types.TryAdd(t.FullName.ToLowerInvariant(), t);
                            if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r)
                                _types[r.Name.Replace('/', '.').Replace('$', '.').ToLowerInvariant()] = t;
                        }
                }
                return _types.GetValueOrDefault(key);
            }
        }

        public partial interface IFactory2 : IJavaObject
        {
            View OnCreateView(View parent, string name, Context context, IAttributeSet attrs);
        }

        sealed partial class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly List<XAttribute> _attributes;
            public XmlAttributeSet(XElement element) { _attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList(); }
            public string GetAttributeValue(string namespaceURI, string name) =>
                _attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceURI == null || a.Name.NamespaceName == namespaceURI))?.Value;
        }
    }

    public partial class InflateException : Exception
    {
        public InflateException(string message, Exception inner = null) : base(message, inner) { }
    }
}
