namespace daldania
{
    /// <summary>
    /// Lets any object open another view by route name without knowing the forms.
    /// </summary>
    public interface INavigationWorkflow
    {
        /// <summary>
        /// Clients and objects that need to open new views may use this method.
        /// </summary>
        void NavigateTo(string uri, object argument);
    }
}
