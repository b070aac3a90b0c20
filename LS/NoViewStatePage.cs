namespace LS
{
    /// <summary>A page without view state.</summary>
    public class NoViewStatePage : System.Web.UI.Page
    {
        public NoViewStatePage()
        {
            EnableViewState = false;
        }

        /// <summary>Hides Page.User, so that User.Current() in a page reaches LS.User.</summary>
        public new User User => User.Current();
    }
}
