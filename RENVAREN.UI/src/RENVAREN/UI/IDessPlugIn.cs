using System;

namespace RENVAREN.UI
{
	/// <summary>
	/// An add-in: ModuleManager creates it, lists it under its Name and hands it the Manager, through
	/// which it adds its commands (Manager.UserCommands) and reaches the open system.
	/// </summary>
	public interface IDessPlugIn
	{
		string Name { get; }
		string Description { get; }
		void OnConnect(Manager manager);
		void OnDisconnect();
	}

	public delegate void UserCommandEventHandler(object sender, UserCommandEventArgs e);
}
