// Stands in for the phone's display and touch screen: it reads the page on top (navigation and
// modal stacks, side menu, popups) and prints its title, toolbar, texts, buttons, entries and
// numbered list items, and the alert or action sheet open over it; taps, typing, list picks and swipes
// go to the same elements a finger would reach.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DLToolkit.Forms.Controls;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MobileHost
{
    /// <summary>
    /// Reads the top page and acts on it for a user at a console. Read clears the previous results,
    /// finds the visible page through TopPage and VisiblePath, and writes header lines for the
    /// title, navigation stack, modal stack and side menu. If a dialog is open, only its buttons
    /// become targets; otherwise the toolbar and then the popup or page tree are walked, collecting
    /// printed lines, tap targets, numbered list items, typeable fields and pan views. Tap, Pick,
    /// Type and Swipe work only on what the last Read collected, so call Read again after anything
    /// changes. Text is matched by trimmed, case-insensitive equality first, then by substring.
    /// </summary>
    public sealed class Screen
    {
        static readonly ConditionalWeakTable<object, View> ItemViews = new ConditionalWeakTable<object, View>();
        static readonly ConditionalWeakTable<Cell, object> Appeared = new ConditionalWeakTable<Cell, object>();

        readonly List<string> _lines = new List<string>();
        readonly List<(string Text, Action Tap)> _targets = new List<(string, Action)>();
        readonly List<(string Text, Action Tap)> _items = new List<(string, Action)>();
        readonly List<(string Name, Element Field)> _fields = new List<(string, Element)>();
        readonly List<View> _panned = new List<View>();
        readonly List<(ListView List, Cell Cell)> _appearing = new List<(ListView, Cell)>();
        string _lastLabel;

        /// <summary>The page the user sees: side menu when open, else the top modal or the main chain's current page.</summary>
        public static Page TopPage()
        {
            var app = Application.Current;
            if (app?.MainPage == null)
                return null;
            var modal = app.MainPage.Navigation.ModalStack.LastOrDefault();
            return Leaf(modal ?? app.MainPage);
        }

        /// <summary>Pages shown from root to leaf, as a platform lays them out.</summary>
        public static IEnumerable<Page> Chain(Page page)
        {
            while (page != null)
            {
                yield return page;
                switch (page)
                {
                    case FlyoutPage flyout:
                        if (flyout.Flyout != null)
                            foreach (var p in Chain(flyout.Flyout))
                                yield return p;
                        page = flyout.Detail;
                        break;
                    case IPageContainer<Page> container:
                        page = container.CurrentPage;
                        break;
                    default:
                        page = null;
                        break;
                }
            }
        }

        static Page Leaf(Page page) => VisiblePath(page).Last();

        /// <summary>The pages from root to leaf that the user sees: the open side menu hides the detail.</summary>
        static IEnumerable<Page> VisiblePath(Page page)
        {
            while (page != null)
            {
                yield return page;
                switch (page)
                {
                    case FlyoutPage flyout:
                        page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                        break;
                    case IPageContainer<Page> container:
                        page = container.CurrentPage;
                        break;
                    default:
                        page = null;
                        break;
                }
            }
        }

        public static FlyoutPage Menu()
        {
            var app = Application.Current;
            if (app?.MainPage == null || app.MainPage.Navigation.ModalStack.Count > 0)
                return null;
            return Chain(app.MainPage).OfType<FlyoutPage>().FirstOrDefault();
        }

        /// <summary>Reads the screen; afterwards Text, Tap, Pick and Type act on what was read.</summary>
        public void Read()
        {
            _lines.Clear();
            _targets.Clear();
            _items.Clear();
            _fields.Clear();
            _panned.Clear();
            _appearing.Clear();
            _lastLabel = null;
            var page = TopPage();
            if (page == null)
            {
                _lines.Add("(no page)");
                return;
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            _lines.Add("== " + (Blank(page.Title) ? page.GetType().Name : page.Title) + " ==");
            var app = Application.Current;
            var nav = Chain(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage).OfType<NavigationPage>().LastOrDefault();
            if (nav != null && nav.Navigation.NavigationStack.Count > 1)
                _lines.Add("stack: " + string.Join(" > ", nav.Navigation.NavigationStack.Select(Name)));
            if (app.MainPage.Navigation.ModalStack.Count > 0)
                _lines.Add("modal: " + string.Join(" > ", app.MainPage.Navigation.ModalStack.Select(Name)));
            var menu = Menu();
            if (menu != null)
                _lines.Add(menu.IsPresented ? "menu: open (back closes it)" : "menu: closed (menu opens it)");
            var dialog = Host.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                // An alert or action sheet is modal: only its buttons can be reached.
                _lines.Add("");
                Dialog(dialog);
                return;
            }
            var toolbar = VisiblePath(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage)
                .SelectMany(p => p.ToolbarItems).Where(t => !Blank(t.Text) || !Blank(t.AutomationId)).ToList();
            if (toolbar.Count > 0 && popup == null)
            {
                _lines.Add("toolbar: " + string.Join("  ", toolbar.Select(t => "[" + (Blank(t.Text) ? t.AutomationId : t.Text) + "]")));
                foreach (var item in toolbar)
                {
                    _targets.Add((Blank(item.Text) ? item.AutomationId : item.Text, () => ((IMenuItemController)item).Activate()));
                }
            }
            _lines.Add("");
            if (popup != null)
            {
                _lines.Add("-- popup: " + Name(popup) + " --");
                Walk(popup, null);
            }
            else
                Walk(page, null);
            // As on a phone, a list raises ItemAppearing once for each cell it realises.
            foreach (var (list, cell) in _appearing)
                list.SendCellAppearing(cell);
        }

        /// <summary>Whether the last read brought cells on screen, whose ItemAppearing handlers may change them.</summary>
        public bool CellsAppeared => _appearing.Count > 0;

        void Realised(ListView list, Cell cell)
        {
            if (Appeared.TryGetValue(cell, out _))
                return;
            Appeared.Add(cell, null);
            _appearing.Add((list, cell));
        }

        public string Text => string.Join(Environment.NewLine, _lines);

        /// <summary>Taps the button, toolbar item, tappable text or list cell showing text (exact match first, then a part).</summary>
        public bool Tap(string text)
        {
            var target = Find(_targets, text);
            if (target == null)
                return false;
            target();
            return true;
        }

        public bool Pick(int number)
        {
            if (number < 1 || number > _items.Count)
                return false;
            _items[number - 1].Tap();
            return true;
        }

        /// <summary>
        /// Types text into a field as a user does: it takes focus, gets the text, the keyboard's Enter
        /// completes it and it loses focus. A picker chooses the item shown as text (or numbered text),
        /// a slider is dragged to the value text.
        /// </summary>
        public bool Type(string field, string text)
        {
            var found = _fields.FirstOrDefault(f => Same(f.Name, field)).Field ?? _fields.FirstOrDefault(f => Part(f.Name, field)).Field;
            var controller = (IElementController)found;
            switch (found)
            {
                case InputView input:
                    Host.SetFocus(input, true);
                    // The whole text is set at once, so TextChanged fires once with the final
                    // value, unlike a phone keyboard, which changes the text one keystroke at a
                    // time.
                    controller.SetValueFromRenderer(InputView.TextProperty, text);
                    if (input is Entry entry)
                        entry.SendCompleted();
                    else if (input is Editor editor)
                        editor.SendCompleted();
                    else if (input is SearchBar search)
                        ((ISearchBarController)search).OnSearchButtonPressed();
                    if (input.IsFocused)
                        Host.SetFocus(input, false);
                    return true;
                case Picker picker:
                    var index = int.TryParse(text, out var number) && number >= 1 && number <= picker.Items.Count ? number - 1
                        : picker.Items.IndexOf(picker.Items.FirstOrDefault(i => Same(i, text)) ?? picker.Items.FirstOrDefault(i => Part(i, text)));
                    if (index < 0)
                        return false;
                    Host.SetFocus(picker, true);
                    controller.SetValueFromRenderer(Picker.SelectedIndexProperty, index);
                    Host.SetFocus(picker, false);
                    return true;
                case Slider slider when double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value):
                    ((ISliderController)slider).SendDragStarted();
                    controller.SetValueFromRenderer(Slider.ValueProperty, Math.Max(slider.Minimum, Math.Min(slider.Maximum, value)));
                    ((ISliderController)slider).SendDragCompleted();
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>A finger swiping across the first view on screen that follows a pan: left moves to what comes next.</summary>
        public bool Swipe(string direction)
        {
            var view = _panned.FirstOrDefault();
            if (view == null || !Same(direction, "left") && !Same(direction, "right"))
                return false;
            // A swipe is one pan update that goes half the view's width plus 100 units, between a
            // start and a completion. A finger on a phone sends a stream of many updates instead.
            // For example, a view 400 wide gets a single update of -300 when swiping left.
            var distance = Same(direction, "left") ? -view.Width / 2 - 100 : view.Width / 2 + 100;
            foreach (IPanGestureController pan in view.GestureRecognizers.OfType<PanGestureRecognizer>().ToList())
            {
                pan.SendPanStarted(view, 1);
                pan.SendPan(view, distance, 0, 1);
                pan.SendPanCompleted(view, 1);
            }
            return true;
        }

        /// <summary>The alert or action sheet on top: its title, message and buttons; a button answers it.</summary>
        void Dialog(object dialog)
        {
            void Button(string text, Action answer)
            {
                if (Blank(text))
                    return;
                _lines.Add("  [ " + text + " ]");
                _targets.Add((text, () =>
                {
                    Host.Dialogs.Remove(dialog);
                    answer();
                }));
            }
            switch (dialog)
            {
                case AlertArguments alert:
                    _lines.Add("-- alert: " + OneLine(alert.Title) + " --");
                    foreach (var line in (alert.Message ?? string.Empty).Split('\n').Where(l => !Blank(l)))
                        _lines.Add("  " + line.Trim());
                    Button(alert.Accept, () => alert.SetResult(true));
                    Button(alert.Cancel, () => alert.SetResult(false));
                    break;
                case ActionSheetArguments sheet:
                    _lines.Add("-- choose: " + OneLine(sheet.Title) + " --");
                    foreach (var choice in new[] { sheet.Destruction }.Concat(sheet.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { sheet.Cancel }))
                        Button(choice, () => sheet.SetResult(choice));
                    break;
            }
        }

        static Action Find(List<(string Text, Action Tap)> targets, string text) =>
            targets.FirstOrDefault(t => Same(t.Text, text)).Tap ?? targets.FirstOrDefault(t => Part(t.Text, text)).Tap;

        static bool Same(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        static bool Part(string a, string b) => a != null && a.IndexOf(b.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;

        static bool Blank(string s) => string.IsNullOrWhiteSpace(s);

        static string Name(Page page) => Blank(page.Title) ? page.GetType().Name : page.Title;

        static string OneLine(string s) => s == null ? null : string.Join(" / ", s.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim())).Trim();

        /// <summary>
        /// Walks the visual tree; cell is the list cell being read (its texts go on one numbered
        /// line, and a tap on them taps the row unless a button or tap gesture is nearer; what can be
        /// tapped in it is also reached as "TEXT N", N the item's number).
        /// </summary>
        void Walk(Element element, List<string> cell)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var add = cell != null ? (Action<string>)cell.Add : text => _lines.Add("  " + text);
            switch (element)
            {
                case Label label:
                    var labelText = OneLine(label.FormattedText?.ToString() ?? label.Text);
                    if (Blank(labelText))
                        return;
                    _lastLabel = labelText;
                    var labelTap = TapFor(label);
                    add(labelTap != null && cell == null ? labelText + "  (tap)" : labelText);
                    if (labelTap != null)
                        Target(labelText, labelTap, cell);
                    return;
                case Button button:
                    // A button without a word on it (a check mark, an icon) goes by its name or the label beside it.
                    var buttonText = OneLine(button.Text);
                    var named = Blank(buttonText) || buttonText.Length == 1;
                    add("[ " + buttonText + " ]" + (named ? " " + NameOf(button) : "") + (button.IsEnabled ? "" : " (disabled)"));
                    if (button.IsEnabled && named)
                        Target(button, button.SendClicked, cell);
                    else if (button.IsEnabled)
                        Target(buttonText, button.SendClicked, cell);
                    return;
                case ImageButton imageButton:
                    add("[ " + NameOf(imageButton) + " ]");
                    if (imageButton.IsEnabled)
                        Target(imageButton, imageButton.SendClicked, cell);
                    return;
                case Entry entry:
                    Field(entry, entry.Placeholder, entry.IsPassword && !Blank(entry.Text) ? new string('*', entry.Text.Length) : entry.Text, add, cell);
                    return;
                case Editor editor:
                    Field(editor, editor.Placeholder, editor.Text, add, cell);
                    return;
                case SearchBar search:
                    Field(search, search.Placeholder, search.Text, add, cell);
                    return;
                case Picker picker:
                    Field(picker, picker.Title, picker.Items.ElementAtOrDefault(picker.SelectedIndex), add, cell);
                    return;
                case Slider slider:
                    Field(slider, null, slider.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), add, cell);
                    return;
                case Switch toggle:
                    add("switch " + (toggle.IsToggled ? "on" : "off") + " " + NameOf(toggle));
                    if (toggle.IsEnabled)
                        Target(toggle, () => toggle.IsToggled = !toggle.IsToggled, cell);
                    return;
                case CheckBox check:
                    add((check.IsChecked ? "[x]" : "[ ]") + " " + NameOf(check));
                    if (check.IsEnabled)
                        Target(check, () => check.IsChecked = !check.IsChecked, cell);
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                        add("(loading...)");
                    return;
                case WebView web:
                    add("web page: " + (WebPages.Url(web) ?? (web.Source as UrlWebViewSource)?.Url ?? "(html)"));
                    foreach (var text in (WebPages.Text(web) ?? "(loading...)").Split('\n').Take(30))
                        add("  " + text);
                    foreach (var (text, follow) in WebPages.Links(web))
                    {
                        add("  [ " + text + " ]");
                        Target(text, follow, cell);
                    }
                    return;
                case FlowListView flow:
                    WalkFlowList(flow);
                    return;
                case ListView list:
                    WalkList(list);
                    return;
                case ItemsView items:
                    WalkItems(items);
                    return;
            }
            if (element is View view)
            {
                if (view.GestureRecognizers.OfType<PanGestureRecognizer>().Any())
                    _panned.Add(view);
                if (OwnTap(view) is Action viewTap && !Descendants(view).Any(HasText))
                {
                    // A tappable picture or shape without text: name it by AutomationId, name or the label beside it.
                    add("[ " + NameOf(view) + " ]");
                    Target(view, viewTap, cell);
                }
                else if (view is Image && !Blank(AutomationProperties.GetName(view)))
                    add("(" + OneLine(AutomationProperties.GetName(view)) + ")");
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child, cell);
        }

        void Target(string text, Action tap, List<string> cell)
        {
            _targets.Add((text, tap));
            if (cell != null)
                _targets.Add((text + " " + (_items.Count + 1), tap));
        }

        void Target(View view, Action tap, List<string> cell)
        {
            foreach (var name in Names(view))
                Target(name, tap, cell);
        }

        static string NameOf(View view) => Names(view)[0];

        /// <summary>The names a view without text goes by: its AutomationId, its x:Name, the label beside it, its picture and its class.</summary>
        static List<string> Names(View view)
        {
            var beside = (view.Parent as Layout)?.Children.OfType<Label>().FirstOrDefault(l => l.IsVisible && !Blank(l.Text))?.Text;
            var picture = view is Image image ? image.Source : (view as ImageButton)?.Source;
            return new[] { view.AutomationId, view.StyleId, OneLine(beside), (picture as FileImageSource)?.File, view.GetType().Name }
                .Where(n => !Blank(n)).Distinct().ToList();
        }

        void Field(Element field, string placeholder, string value, Action<string> add, List<string> cell)
        {
            // A field without placeholder or AutomationId goes by the text above it.
            var name = !Blank(placeholder) ? placeholder : !Blank(field.AutomationId) ? field.AutomationId : _lastLabel ?? field.StyleId ?? field.GetType().Name;
            add(name + ": \"" + (value ?? "") + "\"" + (field is VisualElement v && !v.IsEnabled ? " (disabled)" : ""));
            _fields.Add((name, field));
            if (cell != null)
                _fields.Add((name + " " + (_items.Count + 1), field));
            if (!Blank(field.AutomationId) && field.AutomationId != name)
                _fields.Add((field.AutomationId, field));
        }

        static bool HasText(Element e) =>
            e is Label l && !Blank(l.Text ?? l.FormattedText?.ToString()) || e is Button;

        static IEnumerable<Element> Descendants(Element e)
        {
            foreach (var child in ((IElementController)e).LogicalChildren)
            {
                yield return child;
                foreach (var d in Descendants(child))
                    yield return d;
            }
        }

        /// <summary>The tap a finger on element would give: its own or the nearest enclosing tap gesture, within the page or cell.</summary>
        static Action TapFor(Element element)
        {
            for (var e = element; e != null && !(e is Page) && !(e is Cell); e = e.Parent)
                if (e is View v && OwnTap(v) is Action tap)
                    return tap;
            return null;
        }

        static Action OwnTap(View view)
        {
            var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired <= 1).ToList();
            if (!view.IsEnabled || taps.Count == 0)
                return null;
            return () => taps.ForEach(t => t.SendTapped(view));
        }

        void AddItem(List<string> texts, Action tap)
        {
            var text = string.Join(" | ", texts.Where(t => !Blank(t)));
            _items.Add((text, tap));
            _lines.Add("  " + _items.Count + ". " + text);
            foreach (var t in texts.Where(t => !Blank(t) && !t.StartsWith("[ ", StringComparison.Ordinal)))
                _targets.Add((t, tap));
        }

        void WalkList(ListView list)
        {
            WalkHeader(list.Header);
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Every templated cell is read and counted as on screen, however long the list is. On
            // a phone, a ListView realises only the cells that fit on screen, plus any that are
            // scrolled to.
            for (var i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                Realised(list, cell);
                var index = i;
                var texts = new List<string>();
                switch (cell)
                {
                    case TextCell text:
                        texts.Add(OneLine(text.Text));
                        texts.Add(OneLine(text.Detail));
                        break;
                    case SwitchCell toggle:
                        texts.Add(OneLine(toggle.Text) + (toggle.On ? " (on)" : " (off)"));
                        break;
                    case EntryCell entryCell:
                        texts.Add(OneLine(entryCell.Label) + ": \"" + entryCell.Text + "\"");
                        break;
                    case ViewCell viewCell when viewCell.View != null:
                        Walk(viewCell.View, texts);
                        break;
                }
                if (!cell.IsEnabled)
                    continue;
                AddItem(texts, () => list.NotifyRowTapped(index, cell));
            }
            WalkHeader(list.Footer);
        }

        void WalkHeader(object header)
        {
            if (header is View view)
                Walk(view, null);
            else if (header is string text && !Blank(text))
                _lines.Add("  " + OneLine(text));
        }

        void WalkFlowList(FlowListView flow)
        {
            var rows = ((ITemplatedItemsView<Cell>)flow).TemplatedItems;
            for (var i = 0; i < rows.Count; i++)
            {
                if (!(rows[i] is ViewCell row) || !(row.View is Layout<View> columns))
                    continue;
                Realised(flow, row);
                foreach (var view in columns.Children.ToList())
                {
                    var texts = new List<string>();
                    Walk(view, texts);
                    var item = view.BindingContext;
                    AddItem(texts, () => flow.FlowPerformTap(view, item));
                }
            }
        }

        /// <summary>CollectionView and kin draw their items only on a platform: the screen builds each item's view from the template once.</summary>
        void WalkItems(ItemsView items)
        {
            WalkHeader((items as StructuredItemsView)?.Header);
            var source = items.ItemsSource as IEnumerable;
            if (source != null)
            {
                foreach (var item in source)
                {
                    if (item == null)
                        continue;
                    // Each item's view is built from the template once and reused on later reads
                    // while the item is alive. A platform CollectionView instead creates and
                    // recycles item views as they scroll.
                    var view = ItemViews.GetValue(item, key => CreateItemView(items, key));
                    var texts = new List<string>();
                    Walk(view, texts);
                    AddItem(texts, () => Select(items, item, view));
                }
            }
            WalkHeader((items as StructuredItemsView)?.Footer);
        }

        static View CreateItemView(ItemsView items, object item)
        {
            var template = items.ItemTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, items);
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item.ToString() };
            view.BindingContext = item;
            view.Parent = items;
            return view;
        }

        static void Select(ItemsView items, object item, View view)
        {
            // Picking an item fires the tap gesture nearest its view first, then sets the
            // selection. In Multiple mode, picking the same item twice selects it and then
            // deselects it.
            var tap = TapFor(view);
            if (tap != null)
                tap();
            if (items is SelectableItemsView selectable)
            {
                if (selectable.SelectionMode == SelectionMode.Single)
                    selectable.SelectedItem = item;
                else if (selectable.SelectionMode == SelectionMode.Multiple)
                {
                    if (selectable.SelectedItems.Contains(item))
                        selectable.SelectedItems.Remove(item);
                    else
                        selectable.SelectedItems.Add(item);
                }
            }
        }
    }
}
