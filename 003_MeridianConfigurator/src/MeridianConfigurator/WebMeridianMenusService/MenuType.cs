namespace MeridianConfigurator.WebMeridianMenusService
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MenuType", Namespace="http://schemas.datacontract.org/2004/07/MeridianDevicesServer")]
    public enum MenuType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextMenu = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GraphicMenu = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MeridianRoom = 3,
    }
}
