/*
 * Each test rebuilds the scene through Play, runs newline-separated input lines as frames and
 * compares the event names collected in fired, in order, with the expected text.
 */
using UnityEngine;
using Xunit;
using static Program;

public class SwitchTests
{
    string fired = "";

    void Play(string lines, params string[] args)
    {
        Scene(name => fired += name + "\n", args);
        // Even an empty string gives one empty line, so at least one frame always runs.
        foreach (var line in lines.Split('\n'))
        {
            Frame(line);
        }
    }

    [Fact]
    public void StartShowsInspectorState()
    {
        Play("", "Enabled=true");
        Assert.Equal((Color.red, true), (lever._light.color, lever.animator.GetBool("On")));
        Assert.Equal("OnEnabled\n", fired);
    }

    [Fact]
    public void EOnlyTogglesWithPlayerInside()
    {
        Play("enter switch Default\nE\nenter switch Player\nE\nexit switch Player\nE");
        Assert.Equal("OnDisabled\nOnEnabled\n", fired);
    }

    [Fact]
    public void UseTogglesBothWays()
    {
        Play("");
        lever.Use();
        lever.Use();
        Assert.Equal("OnDisabled\nOnEnabled\nOnDisabled\n", fired);
        Assert.Equal(Color.green, lever._light.color);
    }

    [Fact]
    public void OneWaySwitchStaysOn()
    {
        // The second E adds no event, yet the direct Use call still raises OnDisabled.
        Play("enter switch Player\nE\nE", "DisableComponentIfEnabled=true");
        lever.Use();
        Assert.Equal("OnDisabled\nOnEnabled\nOnDisabled\n", fired);
    }

    [Fact]
    public void TriggerReportsEveryCollider()
    {
        // After Start's OnDisabled, both enters call Use whatever the layer, then the exit prints
        // OnExitTrigger.
        Play("enter plate Default\nenter plate Player\nexit plate Player");
        Assert.Equal("OnDisabled\nOnEnabled\nOnDisabled\nOnExitTrigger\n", fired);
    }
}
