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
            var element = XDocument.Load(Device.Require().Resources.Table.File(resource, "layout")).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                Children(element, root);
                return root;
            }
            var view = Build(root, element);
            if (root == null || !attachToRoot) return view;
            root.AddView(view);
            return root;
        }

        View Build(View parent, XElement element)
        {
            var attrs = new XmlAttributeSet(element);
            var name = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var view = Factory2?.OnCreateView(parent, name, Context, attrs) ?? CreateViewFromTag(parent, name, Context, attrs);
            view.LayoutParameters ??= new ViewGroup.LayoutParams(Size(attrs, "layout_width"), Size(attrs, "layout_height"));
            Children(element, view);
            view.FinishInflate();
            return view;
        }

        static int Size(IAttributeSet attrs, string name) => attrs.GetAttributeValue(View.AndroidNs, name) switch
        {
            "match_parent" or "fill_parent" or null => ViewGroup.LayoutParams.MatchParent,
            "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            var v => (int)Device.Require().Resources.Table.Dimension(v, Device.Require().Resources.DisplayMetrics),
        };

        void Children(XElement element, View parent)
        {
            foreach (var child in element.Elements())
            {
                var group = parent as ViewGroup ?? throw new InflateException($"{parent.GetType().Name} cannot have children");
                switch (child.Name.LocalName)
                {
                    case "requestFocus":
                        break;
                    case "include":
                        var layout = Device.Require().Resources.Table.IdOf((string)child.Attribute("layout"));
                        var index = group.ChildCount;
                        Inflate(layout, group, true);
                        if (child.Attribute(XName.Get("id", View.AndroidNs)) is XAttribute id && group.GetChildAt(index) is View included)
                            included.Id = Device.Require().Resources.Table.IdOf(id.Value);
                        break;
                    default:
                        group.AddView(Build(parent, child));
                        break;
                }
            }
        }

        public View CreateViewFromTag(View parent, string name, Context context, IAttributeSet attrs)
        {
            var type = FindViewType(name) ?? throw new InflateException($"Error inflating class {name}");
            try
            {
                var view = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo c
                    ? (View)c.Invoke(new object[] { context, attrs })
                    : (View)Activator.CreateInstance(type, context);
                if (view.Id == View.NoId && attrs.GetAttributeValue(View.AndroidNs, "id") is string id)
                    view.Id = Device.Require().Resources.Table.IdOf(id);
                return view;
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
            var keys = name.Contains('.') ? new[] { name.ToLowerInvariant() } : new[] { "android.widget.", "android.view.", "android.webkit." }.Select(p => (p + name).ToLowerInvariant()).ToArray();
            lock (typeof(LayoutInflater))
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (_types == null || (keys.All(k => !_types.ContainsKey(k)) && assemblies.Length != _assemblyCount))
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
                return keys.Select(k => _types.GetValueOrDefault(k)).FirstOrDefault(t => t != null);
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
