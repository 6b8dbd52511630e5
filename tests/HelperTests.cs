/*
 * Unit tests for the game's helper classes: reading XML from a string, writing a file without its
 * plain text and reading it back, copying a bundled asset on first use, drawing weighted random
 * indices, a repeating timer, a JSON round trip of a Person, and a two-key dictionary. Tests that
 * touch Resources or persistentDataPath call Engine.Reset first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts;
using Assets.Scripts.Helpers;
using UnityEngine;
using Xunit;

public class HelperTests
{
    public class Pair
    {
        public int Id;
        public string Name;
    }

    [Fact]
    public void XmlHelperReadsAnObjectBackFromAString()
    {
        Pair pair = new XmlHelper<Pair>().DeserializeObjectToString("<Pair><Id>7</Id><Name>Kiwi</Name></Pair>");
        Assert.Equal(7, pair.Id);
        Assert.Equal("Kiwi", pair.Name);
    }

    [Fact]
    public void XmlHelperEncryptsWhatItWritesAndReadsItBack()
    {
        XmlHelper<Pair> helper = new XmlHelper<Pair>();
        string file = System.IO.Path.GetTempFileName();
        helper.CreateXML(file, "{\"AllCoins\":700}");
        Assert.DoesNotContain("AllCoins", System.IO.File.ReadAllText(file));
        Assert.Equal("{\"AllCoins\":700}", helper.LoadXML(file));
        System.IO.File.Delete(file);
    }

    [Fact]
    public void ReadDataCopiesTheBundledAssetOnItsFirstRun_ThenReadsTheCopy()
    {
        Engine.Reset();
        // A fresh temp directory means no copy exists yet, so the first read has to fall back to
        // the asset registered as "AD/pair".
        Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
        Engine.Asset(new TextAsset("<Pair><Id>3</Id><Name>Lime</Name></Pair>"), "AD/pair");
        Assert.Equal("Lime", new XmlHelper<Pair>().ReadData("pair.xml").Name);
        Assert.True(System.IO.File.Exists(Application.persistentDataPath + "//pair.xml"));
        // After the reset, the second read is meant to come from the file the first read wrote.
        Engine.Reset();
        Assert.Equal(3, new XmlHelper<Pair>().ReadData("pair.xml").Id);
    }

    [Theory]
    [InlineData(new[] { 0.3f, 0.3f })]
    [InlineData(new[] { 0.25f, 0.25f, 0.25f })]
    public void WhileCreateDrawsEveryIndexByItsWeight(float[] weights)
    {
        int[] counts = new int[weights.Length];
        for (int i = 0; i < 3000; i++) counts[RandomHelper.WhileCreate(weights.ToList())]++;
        // Equal weights should give equal shares even when they sum below 1: two weights expect
        // 1500 each (accepted 1250 to 1750), three expect 1000 each (750 to 1250).
        foreach (int count in counts) Assert.InRange(count, 3000 / weights.Length - 250, 3000 / weights.Length + 250);
    }

    [Fact]
    public void TimeHelperFiresOnceItsTimeHasBuiltUp_ThenStartsAgain()
    {
        TimeHelper timer = new TimeHelper(1f);
        Assert.False(timer.Run(TimeSpan.FromSeconds(0.6)));
        // 0.6 + 0.6 = 1.2 seconds reaches the 1-second interval, and the count starts again, so
        // the next 0.6 alone does not fire.
        Assert.True(timer.Run(TimeSpan.FromSeconds(0.6)));
        Assert.False(timer.Run(TimeSpan.FromSeconds(0.6)));
        timer.Disable();
        // Once disabled, the timer does not fire even for a span far past its interval.
        Assert.False(timer.Run(TimeSpan.FromSeconds(5)));
    }

    [Fact]
    public void PersonKeepsItsHomeThroughJson()
    {
        Person person = JsonHelper.Deserialize<Person>(JsonHelper.Serialize(new Person(4, "Ann", false, new Vector2(1.5f, -2f))));
        Assert.Equal("Ann", person.ps_Name);
        Assert.Equal(1.5f, person.Ps_HomePos.x);
        Assert.Equal(-2f, person.Ps_HomePos.y);
    }

    [Fact]
    public void MultiKeyDictionaryMakesTheInnerDictionaryOnFirstUse()
    {
        MultiKeyDictionary<string, int, string> table = new MultiKeyDictionary<string, int, string>();
        Assert.False(table.ContainsKey("fruit", 1));
        // The indexer on the outer key is expected to create the inner dictionary that the
        // assignment then fills.
        table["fruit"][1] = "apple";
        Assert.True(table.ContainsKey("fruit", 1));
        Assert.False(table.ContainsKey("fruit", 2));
    }
}
