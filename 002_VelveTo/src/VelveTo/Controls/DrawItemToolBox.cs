/*
 * Builds a vertical tool strip of drawing tools by reflecting over the assembly that defines
 * DrawToolBoxItemBase, creating one check button per type whose DrawToolBoxItemAttribute is
 * visible, ordered by the attribute's Order. Each button's Tag holds the tool type. A click
 * creates a new instance of that type, marks only that button Indeterminate and publishes it as
 * "DrawToolBoxItemSelectedChanged" through EventTopic. A "ResetSelectedDrawToolBoxItem" event
 * switches the selection back to a ToolSelector. DrawToolBoxItemBase is the base for each tool,
 * with a shared cursor cache and mouse hooks that do nothing by default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VelveTo.Common.EventBroker;
using VelveTo.DrawItems;

using System.Collections.Generic;
using ToolCursors;
using ResourceHelpers;


namespace VelveTo.Controls
{
    [ToolboxItem(false)]
    public class DrawItemToolBox : ToolStrip
    {
        public DrawItemToolBox()
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            GripMargin = new Padding(20, 20, 2, 2);
            GripStyle = ToolStripGripStyle.Hidden;
            if (Items.Count < 1)
            {
                AddButton();
            }
            // Reading Handle creates the window handle if needed, so the subscription key pairs
            // the control's Name with its handle.
            _publicEventsKey = Name + Handle.ToString();
            EventTopic.EventTopicInstance.EventSubscription(_publicEventsKey, this);
        }

        [EventSubscription("ResetSelectedDrawToolBoxItem", ThreadOption.Publisher)]
        public void ResetSelect(object sender, EventArgs<DrawToolBoxItemBase> e)
        {
            // This goes through the setter, which marks the matching button but publishes no
            // selection event.
            SelectedToolItem = new ToolSelector();
        }

        private DrawToolBoxItemBase _selectedToolItem;
        private readonly string _publicEventsKey;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DrawToolBoxItemBase SelectedToolItem
        {
            get { return _selectedToolItem; }
            set 
            { 
                // Null is ignored, so the current tool and the button states stay as they were.
                if(value !=null )
                { 
		             _selectedToolItem = value;
                     if (_selectedToolItem != null)
                     {
                         foreach (ToolStripButton tBtn in Items)
                         {
                             tBtn.CheckState = CheckState.Unchecked;
                             // Types are compared by simple Name only, so types with the same name
                             // in different namespaces would match the same button.
                             string type = ((Type) tBtn.Tag).Name;
                             if(type == value.GetType().Name)
                             {
                                 // Indeterminate is the marker for the active tool; every other
                                 // button is reset to Unchecked first.
                                 tBtn.CheckState = CheckState.Indeterminate;
                             }
                         }
                     }
            }
        }
        }

        

        public void AddButton()
        {
            Items.Clear();
            var types = new Type[10];
            // Only this one assembly is scanned, so tool types must be declared alongside
            // DrawToolBoxItemBase.
            var ass = Assembly.GetAssembly(typeof (DrawToolBoxItemBase)); 
            types = ass.GetTypes();
            // Keyed by attribute Order, so buttons come out in ascending Order; SortedList.Add
            // throws if two visible tools share an Order value.
            var srtList = new SortedList<int, ToolStripButton>();
            foreach (Type t in types)
            {
                var attrs = t.GetCustomAttributes(typeof(DrawToolBoxItemAttribute),true);
                if(attrs.Length > 0)
                {
                    
                    var attr = attrs[0] as DrawToolBoxItemAttribute;
                    // Hidden tools get no button, and their Order values are never added, so they
                    // cannot collide.
                    if (attr.Visable)
                    {
                        var button = new ToolStripButton();
                        button.Name = t.Name;
                        button.Text = attr.Description;
                        button.Size = new Size(42, 30);
                        button.ImageAlign = ContentAlignment.MiddleCenter;
                        if (attr.IconImage != null)
                        {
                            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            button.Image = attr.IconImage;
                        }
                        button.CheckOnClick = true;
                        button.Tag = t;
                        // A disabled tool still gets a button and keeps its place in the order.
                        button.Enabled = attr.Enable;                   
                        button.Click += OnButtonClick;
                        srtList.Add(attr.Order, button);
                    }
                }
            }
            foreach (ToolStripButton button in srtList.Values)
            {
                Items.Add(button);
            }

            // On first build the button with the lowest Order becomes the active tool and is
            // announced to subscribers.
            if(_selectedToolItem == null )
            {
                if(Items != null && Items.Count > 0)
                {
                    _selectedToolItem = Activator.CreateInstance((Type)((ToolStripButton)Items[0]).Tag) as DrawToolBoxItemBase;
                    ((ToolStripButton)Items[0]).CheckState = CheckState.Indeterminate;
                    PulicEventToolSelectionChanged(_selectedToolItem);
                }
            }
        }

        void PulicEventToolSelectionChanged(DrawToolBoxItemBase drawToolBoxItem)
        {
            var args = new EventArgs<DrawToolBoxItemBase>(drawToolBoxItem);
            EventTopic.EventTopicInstance.Fire("DrawToolBoxItemSelectedChanged", this, args);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
                // Clicking the active button again still creates a fresh instance and fires the
                // event again.
                foreach (ToolStripButton button in Items)
                {
                    if(button != sender)
                    {
                        button.Checked = false;
                    }
                    else
                    {
                        // Setting Indeterminate here overrides whatever Checked state CheckOnClick
                        // left on the clicked button.
                        button.CheckState = CheckState.Indeterminate;
                        _selectedToolItem = Activator.CreateInstance((Type)((ToolStripButton)sender).Tag) as DrawToolBoxItemBase;
                        PulicEventToolSelectionChanged(_selectedToolItem);
                    }
                }
        }
    }
    
    /// <summary>
    /// Default tool: every mouse hook is empty and GetNewObject returns null, so derived tools
    /// override only what they use.
    /// </summary>
    public class DrawToolBoxItemBase 
    {
        public bool IsToolSelector { get;set; }
        /// <summary>
        /// The first request for a name loads it through ResourceLoader and stores it in the
        /// registry cache; later requests, from any tool, return that same cached Cursor.
        /// </summary>
        protected Cursor GetCursor(string cursorName)
        {
            if(ToolCursorRegistry.ToolCursorCache.ContainsKey(cursorName))
            {
                return ToolCursorRegistry.ToolCursorCache[cursorName];
            }
            ToolCursorRegistry.ToolCursorCache.Add(cursorName,ResourceLoader.GetCursor(cursorName));
            return ToolCursorRegistry.ToolCursorCache[cursorName];
        }

        public Cursor ToolCursor { get; set; }

        /// <summary>
        /// Receives the toolbox event data; the base tool creates nothing, so a null result means
        /// no item.
        /// </summary>
        public virtual DrawItemBase GetNewObject(ToolBoxEventArgs toolBoxEventArgs)
        {
            return null;
        }

        public virtual void OnMouseDown(Designer designer, ToolBoxEventArgs toolBoxEventArgs)
        {
        }

        public virtual void OnMouseMove(Designer designer, ToolBoxEventArgs toolBoxEventArgs)
        {
        }

        public virtual void OnMouseUp(Designer designer, ToolBoxEventArgs toolBoxEventArgs)
        {
        }

        public virtual void OnMouseClick(Designer designer, ToolBoxEventArgs toolBoxEventArgs)
        {

        }

        public virtual void OnDoubleClick(Designer designer, ToolBoxEventArgs toolBoxEventArgs)
        {

        }
    }
}
