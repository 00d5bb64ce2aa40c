namespace PelvaTro.CommandLibrary
{
    /// <summary>
    /// Contract for controls that represent a component.
    /// </summary>
    public interface IComponentControl
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns></returns>
        bool Initialize();
        /// <summary>
        /// Starts this instance.
        /// </summary>
        /// <returns></returns>
        bool Start();
        /// <summary>
        /// Stops this instance.
        /// </summary>
        /// <returns></returns>
        bool Stop();

        /// <summary>
        /// Event method for visual designers to hook up to when exposing events
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event Args</param>
        void ParameterChanged(object sender, ParameterChangedEventArgs e);

        /// <summary>
        /// Emits the method with respective status.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="response">Response.</param>
        /// <param name="success">Whether success or not.</param>
        void ExecuteResponse(string methodName, object response, bool success);

        /// <summary>
        /// queries the response.
        /// </summary>
        /// <param name="Name">The name.</param>
        /// <param name="value">The value.</param>
        void QueryResponse(string Name, object value);
    }
}
