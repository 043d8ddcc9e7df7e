namespace BRARAREL.Common.PopupMessage
{
    /// <summary>
    /// What the user chose in a popup: the value of the button pressed (see PublicConstants.Dialogs).
    /// </summary>
    public class PopupMessageBaseResult
    {
        public string Action { get; protected set; }
    }
}
