namespace SQLAdministration
{
	/// <summary>
	/// Typer af meddelelser
	/// </summary>
	public enum MessageType {mtUpdateDatabaseList, // Der skal opdateres liste med databaser 
								/// <summary>
								/// Members take values 0 to 4 in the order listed.
								/// </summary>
								mtServer, // Der er valgt server
								mtMRU, // Der er valgt et nyligt brugt element
								mtFavorite, // Der er ændring i favletter
								mtStatusMessage} // Der er ændring i status

}
