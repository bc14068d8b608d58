using System;
using System.Runtime.InteropServices;

namespace CASHIERSLib
{
	[Guid("4BE82E7C-3803-40F4-88A5-52644249D8F3")]
	public enum FlowControlChoice
	{
		/// <summary>
		/// Values start at 1, so a default zero is not a valid choice.
		/// </summary>
		XonXoff = 1,
		Hardware = 2,
		FlowControlNone = 3,
	}

	/// <summary>
	/// Event delegates are hidden from COM; only the event source interface is exposed.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CancelReceiptEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CommunicationOffEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_CommunicationOnEventHandler();

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_DiscountEventHandler([In]double perc,[In]double amount,[In]int Receipt);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_FunctionKeyPressedEventHandler([In]int KeyID);

	[ComVisible(false)]
	public delegate void ICashRegisterEvent_SubtotalEventHandler();

	/// <summary>
	/// ReceiptDate arrives as a COM BSTR and is marshalled to a managed string; the other arguments
	/// are passed by value.
	/// </summary>
	[ComVisible(false)]
	public delegate void ICashRegisterEvent_TotalEventHandler([In]int ReceiptNumb,[In][MarshalAs(UnmanagedType.BStr)] string ReceiptDate,[In]int Invoice,[In]int NumberOfItems,[In]double TotalAmount,[In]int PaymentMethod);
}
