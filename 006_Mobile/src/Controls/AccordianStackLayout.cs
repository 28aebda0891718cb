/*
 * Every child is discarded and rebuilt from scratch. This happens when a new source is set, when a
 * new template is set, and on any CollectionChanged of an observable source. Each child is a fresh
 * view from the template, with its item as binding context. Only the current source is followed:
 * its handler moves from the old collection to the new one.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// StackLayout that holds one child per item of ItemsSource, made from ItemTemplate; the rows
    /// show and hide their own parts (the accordion) through their bindings. Rebuilt when the
    /// source or its contents change.
    /// </summary>
    public class AccordianStackLayout : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(AccordianStackLayout), null,
                propertyChanged: (b, o, n) => ((AccordianStackLayout)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(AccordianStackLayout), null,
                propertyChanged: (b, o, n) => ((AccordianStackLayout)b).Populate());

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            // Unhooking the old collection stops it from rebuilding this layout after the source
            // has moved on.
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnCollectionChanged;
            Populate();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Populate();
        }

        void Populate()
        {
            // Clearing first means state held only by the old row views is lost on each rebuild;
            // only what lives on the items survives.
            Children.Clear();
            // With either property unset the layout stays empty; setting the missing one later
            // calls Populate again.
            if (ItemsSource == null || ItemTemplate == null)
                return;

            foreach (var item in ItemsSource)
            {
                // A DataTemplateSelector picks a template for each item, so rows can differ.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template.CreateContent();
                // Templates written for list views yield a ViewCell, whose View is taken because a
                // StackLayout holds views; any other content that is not a View makes the cast
                // throw.
                var view = content is ViewCell cell ? cell.View : (View)content;
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }
}
