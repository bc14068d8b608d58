/*
 * Runs methods through reflection on the thread that owns this form, so code on other threads can
 * reach UI objects; the caller blocks until the result comes back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;


namespace ObviTec
{
	public partial class SynchroForm : Form
	{
		delegate object SynchroInvokeHandler(MethodInfo methodInfo, Object obj, params object[] args);
		delegate void RefreshProjectHandler (string projectID, string residentIdentity);
		delegate void GetProjectResidentHandler (string identity, string projectID, out string componentIdentity, out string projectItemName);
		delegate void GetClassifierLocationHandler (string fullName, string activeProjectID, out string componentIdentity, out string projectItemName);
		private RefreshProjectHandler RefreshProjectEvent;
		private GetProjectResidentHandler GetProjectResidentEvent;
		private GetClassifierLocationHandler GetClassifierLocationEvent;
		
		public object SynchroInvoke (MethodInfo methodInfo, Object obj, params object[] args) {
			// Проверка и вызов потокобезопасности
			if (this.InvokeRequired)
			{
				// Invoke reruns this same method on the form's thread, where InvokeRequired is
				// false, so the second pass reaches the reflective call below.
				SynchroInvokeHandler d = new SynchroInvokeHandler (SynchroInvoke);
				return this.Invoke (d, new object[] {methodInfo, obj, args});
			}
			// For a static method obj is null; exceptions thrown by the target arrive wrapped in
			// TargetInvocationException.
			return 	methodInfo.Invoke (obj, args);
		}
		public SynchroForm()
		{
			InitializeComponent();
		}
	}
}
