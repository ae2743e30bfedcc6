using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("PlayerLoop")]
public class GameCoreTests
{
    // Runs body with streamingAssets pointed at a fresh folder holding the given clientdata files.
    static void WithClientData(Dictionary<string, string> files, Action body)
    {
        string root = Path.Combine(Path.GetTempPath(), "gamecore-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, XMLDataHolder.DATA_FOLDER));
        foreach (var file in files)
            File.WriteAllText(Path.Combine(root, XMLDataHolder.DATA_FOLDER, file.Key), file.Value);
        string before = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH");
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", root);
        try
        {
            body();
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", before);
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void ClientDataLoadsLanguageTextFirstThenTheOtherFilesIntoTheirForms()
    {
        var files = new Dictionary<string, string>
        {
            ["PhantomStyle_lang.xml"] = "<root><item id=\"3\" rimColor=\"1,0.5,0\" allPower=\"2.5\"/></root>",
            ["RimFlashStyle_data.xml"] = "<root>\n<item id=\"7\" priority=\"2\" oneTime=\"1\" flashTime=\"0.25\" rimColor=\"0,0,1,0.5\"/>\n<item id=\"8\"/>\n</root>",
        };
        WithClientData(files, () =>
        {
            SteinClientDataManager manager = SteinClientDataManager.GetInstance();
            var steps = new List<string>();
            Action lang = () =>
            {
                // As FIRSTLOAD does: the rest is loaded once the language text is in.
                steps.Add("lang:" + (PhantomStyleManager.GetInstance().GetStyle(3) != null) + "," + (RimFlashStyleManager.GetInstance().GetStyle(7) != null));
                manager.Init();
            };
            Action first = () => steps.Add("first");
            Action complete = () => steps.Add("complete");
            manager.langDataReadyEvt += lang;
            manager.OnFirstPassDataReady += first;
            manager.OnClientDataInitComplete += complete;
            try
            {
                SteinClientDataManager.RegistHolder(ClientDataType.XML_DATA, typeof(XMLDataHolder));
                SteinClientDataManager.RegistHolder(ClientDataType.TEXT, typeof(XMLDataHolder));
                manager.RegistClientData((int)ClientDataType.TEXT, "PhantomStyle_lang.xml", PhantomStyleManager.GetInstance());
                manager.RegistClientData((int)ClientDataType.XML_DATA, "RimFlashStyle_data.xml", RimFlashStyleManager.GetInstance());
                manager.InitLang();
            }
            finally
            {
                manager.langDataReadyEvt -= lang;
                manager.OnFirstPassDataReady -= first;
                manager.OnClientDataInitComplete -= complete;
            }

            Assert.Equal(new[] { "lang:True,False", "first", "complete" }, steps);
            PhantomStyleData phantom = PhantomStyleManager.GetInstance().GetStyle(3);
            Assert.Equal(new Color(1f, 0.5f, 0f, 1f), phantom.rimColor);
            Assert.Equal(2.5f, phantom.allPower);
            RimFlashStyleData flash = RimFlashStyleManager.GetInstance().GetStyle(7);
            Assert.Equal(2, flash.priority);
            Assert.True(flash.oneTime);
            Assert.Equal(0.25f, flash.flashTime);
            Assert.Equal(new Color(0f, 0f, 1f, 0.5f), flash.rimColor);
            Assert.False(RimFlashStyleManager.GetInstance().GetStyle(8).oneTime);
            Assert.Null(RimFlashStyleManager.GetInstance().GetStyle(9));
        }
        );
    }

    [Fact]
    public void ClientDataWithoutFileOrHolderLeavesItsFormEmptyAndStillCompletes()
    {
        var files = new Dictionary<string, string>
        {
            ["RimFlashStyle_old.xml"] = "<root><item id=\"5\"/></root>",
        };
        WithClientData(files, () =>
        {
            SteinClientDataManager manager = SteinClientDataManager.GetInstance();
            SteinClientDataManager.RegistHolder(ClientDataType.XML_DATA, typeof(XMLDataHolder));
            manager.RegistClientData((int)ClientDataType.XML_DATA, "RimFlashStyle_old.xml", RimFlashStyleManager.GetInstance());
            manager.Init();
            Assert.NotNull(RimFlashStyleManager.GetInstance().GetStyle(5));

            bool complete = false;
            Action done = () => complete = true;
            manager.OnClientDataInitComplete += done;
            try
            {
                // A kind no holder reads, and a file that is not there.
                manager.RegistClientData(2, "PhantomStyle_nowhere.xml", PhantomStyleManager.GetInstance());
                manager.RegistClientData((int)ClientDataType.XML_DATA, "RimFlashStyle_missing.xml", RimFlashStyleManager.GetInstance());
                manager.Init();
            }
            finally
            {
                manager.OnClientDataInitComplete -= done;
            }

            Assert.True(complete);
            Assert.Null(RimFlashStyleManager.GetInstance().GetStyle(5));
        });
    }

    [Fact]
    public void PreviewUnitAddedForAUiIsTheOneItsNameFindsUntilRemoved()
    {
        RenderTextureMngr.Instance().Startup();
        try
        {
            RenderTextureUnit a = UIRenderTextureMngr.Instance().AddUnit<RenderTextureUnit>(null);
            RenderTextureUnit b = UIRenderTextureMngr.Instance().AddUnit<RenderTextureUnit>(null);
            Assert.Same(a, RenderTextureMngr.Instance().Get(a.Name));
            Assert.NotSame(a.texture, b.texture);
            Assert.NotEqual(a.camera.transform.position, b.camera.transform.position);
            UIRenderTextureMngr.Instance().RemoveUnit(a);
            Assert.NotSame(a, RenderTextureMngr.Instance().Get(a.Name));
        }
        finally
        {
            UIRenderTextureMngr.Instance().Terminal();
        }
    }
}
