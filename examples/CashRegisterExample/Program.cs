using System;
using System.Globalization;
using CASHIERSLib;

namespace CashRegisterExample
{
	/// <summary>
	/// Subscribes to two events of the cash register (its stand-in here), makes the register raise
	/// them, and prints what arrives.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			CashRegisterClass register = new CashRegisterClass();
			ICashRegisterEvent_Event events = register;

			events.FunctionKeyPressed += delegate(int KeyID)
			{
				Console.WriteLine("FunctionKeyPressed: key {0}", KeyID);
			};
			events.Total += delegate(int ReceiptNumb, string ReceiptDate, int Invoice, int NumberOfItems, double TotalAmount, int PaymentMethod)
			{
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
					"Total: receipt {0} of {1}, invoice {2}, {3} items, amount {4:0.00}, payment method {5}",
					ReceiptNumb, ReceiptDate, Invoice, NumberOfItems, TotalAmount, PaymentMethod));
			};

			register.Raise("FunctionKeyPressed", 3);
			register.Raise("Total", 1024, "2024-05-17 13:45", 0, 3, 27.8, 1);
		}
	}
}
