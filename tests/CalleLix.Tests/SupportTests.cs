using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using CalleLix;
using Utils;
using Xunit;

public class SupportTests
{
    [Fact]
    public void DeleteIsTrueOnceTheFileIsGone()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllText(file, "reply");

        Assert.True(MyFile.Delete(file));
        Assert.False(File.Exists(file));
        // SwFwClient deletes each reply file before a request, also when there is none yet.
        Assert.True(MyFile.Delete(file));
    }

    [Fact]
    public async Task StringsFollowTheChosenLanguageOnWorkerThreadsAndAreNeverNull()
    {
        StringHandlerST strings = StringHandlerST.Instance;
        _ = TestPrinters.Dir; // sets the strings' resource manager as FormMain does
        LanguagesST.Instance.SetLanguage(Languages.German);

        string worker = await Task.Run(() => strings.Get("OK"));

        Assert.Equal("de-DE", CultureInfo.DefaultThreadCurrentUICulture.Name);
        Assert.Equal("OK", worker);
        Assert.Equal("NoSuchKey", strings.Get("NoSuchKey"));
        LanguagesST.Instance.SetLanguage(Languages.English);
    }
}
