using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using CutilDotNet.Translation;

namespace CutilDotNet.InternetUpdate
{
  #region .PUBLIC_CLASSES

  //! ControlWebClient erweitert die Microsoft Funktionalität zum Dateien downladen, zusätzliche Überprüfung, ob Downloadvorgang erfolgreich war
  /*!
    Speichert den letzten Status Code (HTTP) des Downloads, bietet die Möglichkeit einen Timeout (10 Sek.) zu starten, falls die Downloadgeschwindigeit unzureichend ist.
    Einziges Ziel ist die Ausgabe von HttpStatus und Timeout Funktion auf Anfrage. 
  */
  public class ControlWebClient : WebClient
  {
    #region .PRIVATE_ATTRIBUTES
    //! StatusCode of last web request
    private HttpStatusCode statusCode;

    //! Timer
    private Timer timerDownloadFile = null;

    //! DownloadIsTimedOut
    private bool downloadIsTimedOut = false;

    //! Timer timeout value
    private const int timerDownloadFileTimeout = 10000;

    //! Download is successful if the file was completed
    private bool downloadSuccessful = false;
    public bool FileDownloadSuccessful
    {
      get { return downloadSuccessful; }
    }
    #endregion

    #region .PROPERTIES

    //! Gets the Http status code if the WebClient protocol is HTTP
    public HttpStatusCode StatusCode
    {
      get
      {
        return this.statusCode;
      }
    }

    #endregion

    #region .CONSTRUCTORS

    //! Constructor, Initilisation del timers
    public ControlWebClient()
      : base()
    {
      this.Encoding = System.Text.Encoding.UTF8;

      downloadSuccessful = false;

      var autoEvent = new AutoResetEvent(false);
      // The timer is created stopped. Only OnDownloadProgressChanged arms it, so no timeout runs
      // before the first progress event.
      this.timerDownloadFile = new Timer(CheckStatus, autoEvent, Timeout.Infinite, Timeout.Infinite);
    }
    #endregion

    #region .CUSTOM_METHODS

    //! Web Request wird abgegeben, der Statuscode der HttpWebResponse wird gespeichert, auch wenn die Anfrage fehlschlägt
    protected override WebResponse GetWebResponse(WebRequest request)
    {
      WebResponse oWebResponse = null;

      try
      {
        oWebResponse = base.GetWebResponse(request);
        var httpWEbResponse = oWebResponse as HttpWebResponse;
        if (httpWEbResponse != null)
        {
          this.statusCode = httpWEbResponse.StatusCode;
        }
      }
      catch (WebException webException)
      {
        var httpWebResponse = webException.Response as HttpWebResponse;
        if (httpWebResponse != null)
        {
          // The status code is stored before the rethrow, so StatusCode also reflects failed
          // requests such as 404. `throw;` keeps the original stack trace.
          this.statusCode = httpWebResponse.StatusCode;
        }

        throw;
      }

      return oWebResponse;
    }
    //! Asynchrone Variante: der Statuscode der HttpWebResponse wird gespeichert, auch wenn die Anfrage fehlschlägt
    protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
    {
      WebResponse webResponse = null;

      try
      {
        webResponse = base.GetWebResponse(request, result);
        var httpWebResponse = webResponse as HttpWebResponse;
        if (httpWebResponse != null)
        {
          this.statusCode = httpWebResponse.StatusCode;
        }
      }
      catch (WebException webException)
      {
        var httpWebResponse = webException.Response as HttpWebResponse;
        if (httpWebResponse != null)
        {
          this.statusCode = httpWebResponse.StatusCode;
        }

        throw;
      }

      return webResponse;
    }

    //! Überprüfung, ob die angegebene Zeichenkette einen gültigen absoltuen URI darstellt
    public static Uri MakeUri(string uriString, UriKind kind = UriKind.Absolute)
    {
      try
      {
        Uri uri;
        if (Uri.TryCreate(uriString, kind, out uri))
        {
          // Only http, https and file URIs are accepted. Any other scheme, or a string that does
          // not parse, gives null.
          if (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeFile)
            return uri;
        }

      }
      catch (Exception)
      {
        // intentionally left blank
      }
      return null;
    }

    //! Fortschritt des Downloads wird gemanaged, es wird geprüft, ob die übertragenen Daten den eigentlichen Daten der Datei entsprechen. Downloadvorgang muss abgebrochen werden, falls zu langsam von UI angefordert
    protected override void OnDownloadProgressChanged(DownloadProgressChangedEventArgs e)
    {
      // This restarts a one-shot 10 s countdown on every progress event. The timeout therefore
      // fires after 10 s without progress, not after 10 s of total download time.
      this.timerDownloadFile.Change(timerDownloadFileTimeout, Timeout.Infinite);

      // This is true only when the last progress event reports all bytes. If the server sends no
      // content length, TotalBytesToReceive is -1 and this stays false.
      downloadSuccessful = (e.BytesReceived == e.TotalBytesToReceive); //Download is successful if the file is completed
      base.OnDownloadProgressChanged(e);
    }

    //! Wird der Downloadvorgang abgebrochen, wird ein neuer AsyncCompletedEventArgs erzeugt mit der Error Message WebExceptionStatus.Timeout, den Fehlerattributen des alten Events und aktualisierten downloadIsTimedOut
    protected override void OnDownloadFileCompleted(AsyncCompletedEventArgs e)
    {
      // Stop the timer
      this.timerDownloadFile.Change(Timeout.Infinite, Timeout.Infinite);

      // Only a cancel started by CheckStatus becomes a Timeout WebException. A CancelAsync from
      // the caller passes through unchanged. The response of the original error, if any, is kept.
      if (e.Cancelled && downloadIsTimedOut)
      {
        WebResponse response = null;
        var webException = e.Error as WebException;
        if (webException != null)
        {
          response = webException.Response;
        }
        webException = new WebException(Translation.TrtMsg.Get(Translation.TrtMsg.Group.CAD, 11405, "Die Verbindung wurde unterbrochen."), null, WebExceptionStatus.Timeout, response);
        e = new AsyncCompletedEventArgs(webException, e.Cancelled, e.UserState);
      }

      // The flag is reset before the event is raised, so the next download on this client does not
      // report a stale timeout.
      this.downloadIsTimedOut = false;
      base.OnDownloadFileCompleted(e);
    }

    //! CheckStatus wird als Callback bei Erreichen des downloadTimer aufgerufen, wird das aktuelle Download Event stoppen (Event wird geschlossen)
    public void CheckStatus(object stateInfo)
    {
      // Stop the Timer
      this.timerDownloadFile.Change(Timeout.Infinite, Timeout.Infinite);

      // Cancel the download
      this.downloadIsTimedOut = true;
      // This runs on a timer thread. The flag must be set before CancelAsync so that
      // OnDownloadFileCompleted sees it when the cancelled completion arrives.
      this.CancelAsync();
    }
    #endregion
  }

  #endregion
}
