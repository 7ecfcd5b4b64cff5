using System;
using CommandTransactionLib;
using Progress;
using System.Collections.Generic;

namespace InterfacesLib
{
    /// <summary>
    /// MethodInvoker is a simple delegate. 
    /// It is identical to the System.Threading.ThreadStart delegate. 
    /// You can use this delegate to call a method on a control without specifying any parameters. For example:
    ///	private void MyFunction()
    ///	{
    ///	  if (this.InvokeRequired)
    ///	  {
    ///	    this.Invoke((MethodInvoker)delegate { LoadData(); });
    ///	  }
    ///	  else
    ///	  {
    ///	    LoadData();
    ///	  }
    ///	}
    /// </summary>
    public delegate void MethodInvoker();

    /// <summary>
    /// Delegat obsługi zstępowania wywołania metody w odpowiednim wątku nie tylko w przypadku sukcesu, 
    /// ale także w przypadku niepowodzenia.
    /// </summary>
    public delegate void MethodInvokerAfterFailure();

    /// <summary>
    /// Interfejs, który implementować powinien host wtyczków
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>
        /// Start and end events bracket each read and each write, with the host as sender.
        /// </summary>
        event StartReadHandler OnStartRead;

        event EndReadHandler OnEndRead;

        event StartWriteHandler OnStartWrite;

        event EndWriteHandler OnEndWrite;

        /// <summary>
        /// Właściwość umożliwia odczytanie referencji do modemu, którego host zawiera.
        /// </summary>
        IModem Modem { get; }

        /// <summary>
        /// Pozwala wtyczkom wykonać listę komend w wątku, w którym dostępny jest host.
        /// </summary>
        /// <param name="commands">Kolekcja komend do wykonania w wątku wtyczka.</param>
        void DoCommands( ICollection<ICommand> commands );

        /// <summary>
        /// Pozwala wtyczkom wykonać listę komend w wątku, w którym dostępny jest host.
        /// </summary>
        /// <param name="commands">Kolekcja komend do wykonania w wątku wtyczka.</param>
        /// <param name="updateMethod">Metoda wykonana wewnątrz wątku modemu.</param>
        void DoCommands( ICollection<ICommand> commands, MethodInvoker updateMethod );

        /// <summary>
        /// Pozwala wtyczkom wykonać listę komend w wątku, w którym dostępny jest host.
        /// </summary>
        /// <param name="commands">Kolekcja komend do wykonania w wątku wtyczka.</param>
        /// <param name="updateMethod">Metoda aktualizacji wewnątrz wątku modemu.</param>
        /// <param name="updateAfterFailure">Metoda, która zostanie uruchomiona w przypadku niepowodzenia.</param>
        void DoCommands( ICollection<ICommand> commands, MethodInvoker updateMethod, MethodInvokerAfterFailure updateAfterFailure );

        /// <summary>
        /// Metoda umożliwia wykonanie komend w wątku hosta wraz z obsługą reprezentacji graficznej monitu o postęp.
        /// </summary>
        /// <param name="commands">Kolekcja komend do wykonania.</param>
        /// <param name="updateMethod">Obiekt delegata do metody wykonywanej w wątku modemu.</param>
        void DoCommands( ICollection<ICommand> commands, MethodInvoker updateMethod, IProgressCallback view );

        /// <summary>
        /// Metoda umożliwia wykonanie komend w tle wraz z obsługą reprezentacji graficznej monitu o postęp.
        /// </summary>
        /// <param name="view">Referencja do obiektu obsługującego komponent graficzny monitu o postęp.</param>
        /// <param name="commands">Kolekcja komend do wykonania.</param>
        /// <param name="updateMethod">Metoda wykonywana w wątku modemu.</param>
        void DoCommandsInBackground( IProgressCallback view, ICollection<ICommand> commands, MethodInvoker updateMethod );

        /// <summary>
        /// Właściwość odnosi się do uchwytu hosta rozumianego jako okno.
        /// </summary>
        IntPtr WindowPtr { get; }
    }
}
