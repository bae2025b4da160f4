using TORVILOR;
using UnityEngine;
using Xunit;

public class StringsTemplateTests
{
    // Lets the test drop the cached table so the next lookup reads the language again.
    class Table : StringsTemplate { public static void Rebuild() { msIsInit = false; msData.Clear(); } }

    // Job 23: the table is built for the settings reader's language (src holds the same texts for both).
    [Theory, InlineData(Language.English), InlineData(Language.Chinese)]
    public void KeyGivesItsTextInTheConfiguredLanguage(Language language)
    {
        Engine.Reset();
        IScriptableObjectReader<SettingReader, SettingAsset>.ScriptableObject.Language = language;
        Table.Rebuild();
        Assert.Equal("金币不足", StringsTemplate.Tem("@1031").text);
        Assert.Equal("第5关", string.Format(StringsTemplate.Tem("@1002").text, 5));
        Assert.Equal("@1113", Assert.Single(StringsTemplate.Lis("@1113")).key);
        Assert.Null(StringsTemplate.Tem("@9999"));
        Assert.Empty(StringsTemplate.Lis("@9999"));
    }
}
