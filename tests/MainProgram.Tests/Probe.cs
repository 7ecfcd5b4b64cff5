using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
public class Probe
{
    private readonly ITestOutputHelper _o;
    public Probe(ITestOutputHelper o) { _o = o; }
    [Fact]
    public void Where()
    {
        _o.WriteLine("StartupPath=" + Application.StartupPath);
        _o.WriteLine("Base=" + System.AppDomain.CurrentDomain.BaseDirectory);
        _o.WriteLine("Config=" + System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        _o.WriteLine("AppData=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
        throw new System.Exception("show");
    }
}
