/*
 * Names for Windows shell special folders, using the CSIDL numbering, so each value can be passed
 * where a CSIDL is expected; members are not in numeric order.
 */
using System.Windows.Forms;

namespace MeridianConfigurator {
	public enum SpecialFolderType {
		AdministrativeTools = 48,
		CommonAdministrativeTools = 47,
		ApplicationData = 26,
		CommonAppData = 35,
		CommonDocuments = 46,
		Cookies = 33,
		/// <summary>
		/// 32768 is 0x8000, one bit above all the folder values here (all below 64), so it can be
		/// OR'ed onto a folder value as a flag.
		/// </summary>
		CreateFlag = 32768,
		History = 34,
		InternetCache = 32,
		LocalApplicationData = 28,
		MyPictures = 39,
		Personal = 5,
		ProgramFiles = 38,
		CommonProgramFiles = 43,
		System = 37,
		Windows = 36,
		Fonts = 20
	}
}
