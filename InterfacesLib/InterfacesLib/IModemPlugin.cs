using CommandTransactionLib;
namespace InterfacesLib
{
    ///<summary>
    ///Interfejs, który winien implementować wtyczek obsługujący modem.
    ///</summary>
    ///
    public interface IModemPlugin : IPlugin
    {
        ///<summary>
        ///Właściwość umożliwia odczytanie referencji do modemu
        ///</summary>
        IModem Modem { get; }

        ///<summary> 
        ///Metoda umożliwia odczytanie zwięzłego(``ziarnistego'') opisu stanu modemu.
        ///Powinien zwracać napis zawierający ewentualne informacje o błędzie, lub informację,
        ///że wszystko jest w porządku.
        ///</summary>
        ///
        string Status{ get; }
    }
}
