namespace PushServer {
	/// <summary>
	/// Represents the method that will handle the push event.
	/// </summary>

	public delegate void PushEventHandler (object sender, PushEventArgs e);

}
