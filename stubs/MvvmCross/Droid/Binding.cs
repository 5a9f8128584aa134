// Part of the working replacement for MvvmCross 5 (written from the project's callers): Android bindings and bound layouts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform.Converters
{
    /// <summary>Value converters by name: a converter class's name without "ValueConverter" or "Converter".</summary>
    public class MvxValueConverterRegistry
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public IMvxValueConverter Find(string name) => _converters.TryGetValue(name, out var converter) ? converter : null;

        public void Fill(Assembly assembly)
        {
            foreach (var type in assembly.CreatableTypes().Where(t => typeof(IMvxValueConverter).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
            {
                var name = type.Name;
                foreach (var suffix in new[] { "ValueConverter", "Converter" })
                    if (name.EndsWith(suffix))
                    {
                        name = name.Substring(0, name.Length - suffix.Length);
                        break;
                    }
                _converters[name] = (IMvxValueConverter)Activator.CreateInstance(type);
            }
        }
    }
}

namespace MvvmCross.Binding.Droid.Target
{
    public abstract class MvxAndroidTargetBinding : MvxTargetBinding
    {
        protected MvxAndroidTargetBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            var target = Target;
            if (target != null)
                Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() => SetValueImpl(target, value));
        }

        protected abstract void SetValueImpl(object target, object value);
    }
}

namespace MvvmCross.Binding.Droid.BindingContext
{
    public class MvxAndroidBindingContext : MvxBindingContext
    {
        public MvxAndroidBindingContext(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        /// <summary>Inflates a layout and binds each view that carries a "MvxBind" attribute to the owner's data context.</summary>
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var bindingContext = (MvxAndroidBindingContext)owner.BindingContext;
            var context = (owner as AndroidX.Fragment.App.Fragment)?.Activity ?? bindingContext.Context;
            var inflater = LayoutInflater.From(context).CloneInContext(context);
            inflater.Factory2 = new MvxBindingLayoutFactory(inflater, bindingContext);
            return inflater.Inflate(resourceId, viewGroup, attachToRoot);
        }
    }

    public class MvxBindingLayoutFactory : Java.Lang.Object, LayoutInflater.IFactory2
    {
        private readonly LayoutInflater _inflater;
        private readonly MvxBindingContext _bindingContext;

        public MvxBindingLayoutFactory(LayoutInflater inflater, MvxBindingContext bindingContext)
        {
            _inflater = inflater;
            _bindingContext = bindingContext;
        }

        public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            var view = _inflater.CreateViewFromTag(parent, name, context, attrs);
            var bind = attrs.GetAttributeValue(null, "MvxBind");
            if (view != null && !string.IsNullOrEmpty(bind))
                _bindingContext.AddBindings(view, MvxBindingDescription.Parse(bind));
            return view;
        }
    }
}

namespace MvvmCross.Binding.Droid.Views
{
    using MvvmCross.Binding.Droid.BindingContext;

    /// <summary>A list whose rows are the item template inflated and bound once per item of ItemsSource.</summary>
    [Register("mvvmcross.binding.droid.views.MvxListView")]
    public class MvxListView : ListView, IMvxBindingContextOwner
    {
        private readonly List<IMvxBindingContext> _rowContexts = new List<IMvxBindingContext>();
        private IEnumerable _itemsSource;

        public MvxListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var template = attrs.GetAttributeValue(null, "MvxItemTemplate");
            ItemTemplateId = template == null ? 0 : context.Resources.GetIdentifier(template.Substring(template.IndexOf('/') + 1), "layout", context.PackageName);
            // Execute is called without asking CanExecute first, unlike MvvmCross's MvxListView,
            // which runs the item-click command only when CanExecute allows the tapped item.
            base.ItemClick += (sender, e) => ItemClick?.Execute(_itemsSource.Cast<object>().ElementAt(e.Position));
        }

        public int ItemTemplateId { get; set; }

        /// <summary>Runs with the item of the row tapped.</summary>
        public new ICommand ItemClick { get; set; }

        public IMvxBindingContext BindingContext { get; set; }

        public IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (_itemsSource is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnCollectionChanged;
                Refill();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            => Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(Refill);

        /// <summary>
        /// Every row is rebuilt and added directly to the list on each refill. MvvmCross's
        /// MvxListView instead supplies rows through an MvxAdapter that inflates and reuses them as
        /// the list scrolls.
        /// </summary>
        private void Refill()
        {
            _rowContexts.ForEach(c => c.ClearAllBindings());
            _rowContexts.Clear();
            RemoveAllViews();
            foreach (var item in _itemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                BindingContext = new MvxAndroidBindingContext(Context) { DataContext = item };
                _rowContexts.Add(BindingContext);
                AddView(this.BindingInflate(ItemTemplateId, this, false));
            }
        }
    }
}
