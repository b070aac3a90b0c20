/// <summary>
/// Ticketnotes class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class helpdesk_TicketNotes {
}
