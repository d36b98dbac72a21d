// Stand-in for Office's command bars (Microsoft.Office.Core): bars and buttons kept in memory;
// the Outlook host draws them as its toolbar and calls Execute when one is clicked.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4 }

    public enum MsoControlType { msoControlButton = 1 }

    public enum MsoButtonStyle { msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : IEnumerable
    {
        readonly List<CommandBar> bars = new List<CommandBar>();

        public int Count { get { return bars.Count; } }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            // Position, MenuBar and Temporary are ignored in this stub; Office uses Position to
            // dock or float the new bar.
            CommandBar bar = new CommandBar();
            bar.Name = Name as string;
            bars.Add(bar);
            return bar;
        }

        public IEnumerator GetEnumerator()
        {
            return bars.GetEnumerator();
        }
    }

    public class CommandBar
    {
        readonly CommandBarControls controls = new CommandBarControls();

        public string Name { get; set; }
        public bool Visible { get; set; }
        public CommandBarControls Controls { get { return controls; } }
    }

    public class CommandBarControls : IEnumerable
    {
        readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public int Count { get { return controls.Count; } }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            // Each control added is a CommandBarButton whatever Type asks for, and Id, Parameter,
            // Before and Temporary are ignored; Office creates the kind of control that Type
            // names.
            CommandBarControl control = new CommandBarButton();
            controls.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return controls.GetEnumerator();
        }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; }
        public string Tag { get; set; }
        public bool Visible { get; set; }
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public MsoButtonStyle Style { get; set; }
        public stdole.IPictureDisp Picture { get; set; }

        /// <summary>Runs the button as a click on it does.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null)
            {
                Click(this, ref cancelDefault);
            }
        }
    }
}
