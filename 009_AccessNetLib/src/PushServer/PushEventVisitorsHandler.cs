namespace PushServer {
	/// <summary>
	/// Represents the method that will handle the push event.
	/// </summary>

	public delegate void PushEventVisitorsHandler (object sender, PushEventVisitorsArgs e);

}
