using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the player as a user does, with its own scenes, in a data folder of the test's own.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    protected readonly string data = Path.Combine(Path.GetTempPath(), "player-test-" + Guid.NewGuid());

    protected static string[] Register(string name, string unit = "工地", string job = "工人")
    {
        return new[] { "click startGameBtn", "type inputFieldName " + name, "type inputFieldUnit " + unit, "type inputFieldJob " + job, "click generateUserBtn" };
    }

    /// <summary>
    /// One run of the player: each step a command line, a group of them, or an action done before
    /// the next line is read. Returns the screens it printed, each starting with its scene's name.
    /// </summary>
    protected string[] Play(params object[] steps)
    {
        StringWriter output = new StringWriter();
        Program.Run(data, new Steps(steps), output);
        return output.ToString().Split("== ", StringSplitOptions.RemoveEmptyEntries);
    }

    protected string DataFile(string path)
    {
        return Path.Combine(data, path);
    }

    public void Dispose()
    {
        Directory.Delete(data, true);
    }

    private sealed class Steps : TextReader
    {
        private readonly Queue<object> steps;

        public Steps(object[] steps)
        {
            this.steps = new Queue<object>();
            foreach (object step in steps)
            {
                foreach (object line in step as string[] ?? new[] { step })
                {
                    this.steps.Enqueue(line);
                }
            }
        }

        public override string ReadLine()
        {
            while (steps.Count > 0 && steps.Peek() is Action act)
            {
                steps.Dequeue();
                act();
            }
            return steps.Count > 0 ? (string)steps.Dequeue() : null;
        }
    }
}
