/*
 * Checks the scripts through Program, driving frames and clicks and reading components back by
 * object name. xUnit makes a new Tests instance per test, so the constructor gives each test a
 * freshly built scene at time 0. Output captures what one Play call writes.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests
{
    public Tests() => Program.Build();

    static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    static string At(string name) => GameObject.Find(name).transform.position.ToString();

    static string Output(string line)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        Program.Play(line);
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void StartHidesTheBoxAndFullStaminaBarAndShowsHelp()
    {
        Program.Frame();
        Assert.Equal(" t", Get<Text>("TextBox").text);
        Assert.Equal(0, Get<CanvasGroup>("TextBox").alpha);
        Assert.Equal(100, Get<Slider>("StaminaBar").value);
        Assert.Equal(100, Get<Slider>("StaminaBar").maxValue);
        Assert.Equal(0, Get<CanvasGroup>("StaminaBar").alpha);
        Assert.Equal(1, Get<CanvasGroup>("HelpMenu").alpha);
    }

    [Fact]
    public void EachKeyWalksThreeUnitsASecondItsWay()
    {
        // 60 frames of 1/60 s at 3 units a second move 3 units, and 120 frames move 6, so d, z, q
        // and s reach x 3, y 3, x -3 and y -3; each release frame adds nothing.
        foreach (var (line, at) in new[] { ("60 d", "(3.00, 0.00, 0.00)"), ("60 z", "(3.00, 3.00, 0.00)"), ("120 q", "(-3.00, 3.00, 0.00)"), ("120 s", "(-3.00, -3.00, 0.00)") })
        {
            Program.Play(line);
            Assert.Equal(at, At("Linkun"));
        }
    }

    [Fact]
    public void SprintAddsFiveUnitsASecondWhileStaminaLasts()
    {
        var bar = Get<StaminaBar>("StaminaBar");
        for (var i = 0; i < 60; i++)
            Program.Frame("d", "left shift");
        Assert.Equal("(8.00, 0.00, 0.00)", At("Linkun"));
        Assert.Equal(99.4, bar.Stamina, 3);
        Assert.Equal(0, bar.Canvasgroup.alpha);

        bar.Stamina = 95;
        Program.Frame("left shift");
        Assert.Equal(1, bar.Canvasgroup.alpha);
        Assert.Equal(95, bar.slider.value);

        bar.Stamina = 0;
        Program.Frame("d", "left shift");
        // With no stamina the same frame moves only 3/60 = 0.05, from 8.00 to 8.05.
        Assert.Equal("(8.05, 0.00, 0.00)", At("Linkun"));
        Assert.Equal(0, bar.Stamina);

        // Recovery runs at 1.8 a second: a 1/60 s frame gives 0.03, a 1/30 s frame adds 0.06 to
        // reach 0.09, and a 1/30 s sprint frame then takes 0.02.
        Program.Frame();
        Assert.Equal(0.03, bar.Stamina, 3);

        Time.deltaTime = 1 / 30f;
        Program.Frame();
        Assert.Equal(0.09, bar.Stamina, 3);
        Program.Frame("d", "left shift");
        Assert.Equal(0.07, bar.Stamina, 3);
    }

    [Fact]
    public void OneHidesTheHelpPanelTwoShowsItAmpersandHidesIt()
    {
        var help = Get<CanvasGroup>("HelpMenu");
        Program.Play("1 1");
        Assert.Equal(0, help.alpha);
        Program.Play("1 2");
        Assert.Equal(1, help.alpha);
        Program.Play("1 &");
        Assert.Equal(0, help.alpha);
    }

    [Fact]
    public void MayorTalksThenShowsTheSwordThenHidesTheBox()
    {
        var box = Get<TextScipt>("TextBox");
        Program.Play("click Mayor");
        Assert.StartsWith("Hello There !", box.text.text);
        Assert.Equal(1, box.CanvasGroup.alpha);
        // Counting from the click, 235 frames (about 3.92 s) still show the first line and 245
        // frames (about 4.08 s) show the next; the sword reaches z 0 by frame 305, and the box
        // hides between frames 535 and 545.
        Program.Play("234");
        Assert.StartsWith("Hello There !", box.text.text);
        Program.Play("9");
        Assert.StartsWith("There is a goblin village", box.text.text);
        Assert.Equal("(4.00, 0.00, -20.00)", At("Sword"));
        Program.Play("59");
        Assert.Equal("(4.00, 0.00, 0.00)", At("Sword"));
        Program.Play("229");
        Assert.Equal(1, box.CanvasGroup.alpha);
        Program.Play("9");
        Assert.Equal(0, box.CanvasGroup.alpha);
    }

    [Fact]
    public void SwordIsPickedOnlyFromNearAndThenFollowsLinkun()
    {
        Program.Play("click Sword");
        Assert.Equal("(4.00, 0.00, -20.00)", At("Sword"));
        Program.Play("110 d");
        Program.Play("click Sword");
        Assert.Equal("(4.00, 0.00, -20.00)", At("Sword"));
        // The click at x 5.5 picked nothing; walking back 0.5 to x 5.0 lets the click log 0, and
        // from then on the sword rises 3 along with Linkun.
        Program.Play("10 q");
        Assert.Equal("0" + Environment.NewLine, Output("click Sword"));
        Assert.Equal("(6.33, -1.49, 0.00)", At("Sword"));
        Program.Play("60 z");
        Assert.Equal("(6.33, 1.51, 0.00)", At("Sword"));
    }

    [Fact]
    public void VillagerLogsItsLineAndUnknownNamesAreRefused()
    {
        Assert.Equal("aôkae^k" + Environment.NewLine, Output("click Villager"));
        Assert.Equal("Nothing named Nobody" + Environment.NewLine, Output("click Nobody"));
    }

    [Fact]
    public void HealthBarShowsHealthOnceSet()
    {
        var health = Get<HealthBar>("HealthBar");
        health.Health = 40;
        // Assigning Health alone leaves the slider at 100 until SetHealth is called.
        Assert.Equal(100, health.slider.value);
        health.SetHealth();
        Assert.Equal(40, health.slider.value);
    }
}
