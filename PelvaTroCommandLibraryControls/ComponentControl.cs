/*
 * Ties a checkbox and a label to named component parameters: ticking the checkbox writes its
 * checked state into the "LEDState" parameter, and a change to the "ButtonState" parameter
 * rewrites the label text. Initialize, Start and Stop report success without doing any work.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using PelvaTro.CommandLibrary.Controls;

namespace PelvaTro.CommandLibrary.Controls
{
    public partial class ComponentControl : BaseComponentControl, IComponentControl   
    {
        #region "Properties"
 
        #endregion
        
        #region "Constructors and Destructors"

        public ComponentControl()
        {
            // This must run first, because it creates chkLEDState and lblButtonState and wires the
            // checkbox's CheckedChanged handler.
            InitializeComponent();
        }

        #endregion
        
        #region "Methods"

        public override void ParameterChanged(object sender, ParameterChangedEventArgs e)
        {
         
           // Only "ButtonState" is handled; any other parameter name leaves the label unchanged.
           switch (e.Parameter.Name)
           {
               case "ButtonState":
                   // Convert.ToBoolean accepts a bool or a string such as "True"; a value it
                   // cannot convert throws here.
                   bool bool_ButtonState = Convert.ToBoolean(e.Parameter.Value);

                   if (bool_ButtonState)
                   {
                       this.lblButtonState.Text = "The button is pressed.";
                   }
                   else
                   {
                       this.lblButtonState.Text = "The button is depressed.";
                   }

                   break;
           }
        }

        public bool Initialize()
        {
           
            return true;
        }

        public bool Start()
        {
             return true;
        }

        public bool Stop()
        {
            return true;
        }

        /// <summary>
        /// User callable Command that is defined to allow for Messaging to the Component
        /// </summary>
        public void ExecuteResponse(string methodName, object response, bool success)
        {
            //Command Response
        }

        public void QueryResponse(string Name, object value)
        {
            //Query Response
        }
        #endregion

        #region "Window Event Handlers"

        private void chkLEDState_CheckedChanged(object sender, EventArgs e)
        {
            // Passes this control as the source of the update, with the checkbox's new state as
            // the value.
            this.ComponentParameters["LEDState"].UpdateValue(this, chkLEDState.Checked);
        }

        #endregion

    }
}
