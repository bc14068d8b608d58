/*
 * Delegate for name-change notifications, passing the sender and the new name.
 */
using System.Windows.Forms;

namespace MeridianConfigurator {
	public delegate void NameChangedHandle(object sender, string newName);
}
