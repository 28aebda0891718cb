using DLToolkit.Forms.Controls;
using Xamarin.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Runs Command with the ItemVisibilityEventArgs of each row of a FlowListView that appears.
    /// </summary>
    public class FlowListItemAppearingCommandBehavior : CommandBehaviorBase<FlowListView>
    {
        protected override void OnAttachedTo(FlowListView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.ItemAppearing += OnItemAppearing;
        }

        protected override void OnDetachingFrom(FlowListView bindable)
        {
            bindable.ItemAppearing -= OnItemAppearing;
            base.OnDetachingFrom(bindable);
        }

        void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            Execute(e);
        }
    }
}
