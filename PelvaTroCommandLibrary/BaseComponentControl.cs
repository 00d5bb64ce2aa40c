namespace PelvaTro.CommandLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base Component Control
    /// </summary>
    public class BaseComponentControl : UserControl
    {
        /// <summary>
        /// Instance Id reference
        /// </summary>
        public int InstanceId;
        /// <summary>
        /// Reference to Main Command Engine.
        /// </summary>
        public CommandEngine CommandCenter;
        
        private bool raiseEvents;
        private ComponentParameterCollection _ComponentParameters;
        private string _ComponentTitle;

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseComponentControl()
        {
            // The handler is attached to this first collection only; assigning another collection
            // through ComponentParameters leaves the new one unsubscribed.
            ComponentParameters = new ComponentParameterCollection();
            // ParameterChanged fires only for parameters hooked by the collection's
            // WireChangedEvent; the base handler does nothing, so subclasses override it.
            ComponentParameters.OnParameterCollectionChanged += new ComponentParameterCollection.CollectionChangedEventHandler(ParameterChanged);
            
        }
        
        /// <summary>
        /// Subscribe to Parameter changed event and handle it within this method.
        /// </summary>
        /// <param name="sender">Declared Object</param>
        /// <param name="e">Parameter args</param>
        public virtual void ParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Raise Events Flag
        /// </summary>
        protected bool RaiseEvents
        {
            get { return raiseEvents; }
            set { raiseEvents = value; }
        }

        /// <summary>
        /// Parameters container
        /// </summary>
        public ComponentParameterCollection ComponentParameters
        {
            get { return _ComponentParameters; }
            set { _ComponentParameters = value; }
        }
        
        /// <summary>
        /// Get or Set title of Component
        /// </summary>
        public virtual string ComponentTitle
        {
            get { return _ComponentTitle; }
            set { _ComponentTitle = value; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseComponentControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BaseComponentControl";
            this.ResumeLayout(false);

        }
    }
}
