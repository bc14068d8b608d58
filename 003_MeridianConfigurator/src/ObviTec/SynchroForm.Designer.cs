namespace ObviTec
{
	partial class SynchroForm
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// Timer
			// 
			this.Timer.Interval = 500;
			// 
			// SynchroForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "SynchroForm";
			this.ResumeLayout(false);
		}
		#endregion

		public System.Windows.Forms.Timer Timer;
	}
}
