using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test runs the program through Host, on a data folder of its own.
public abstract class HostTest : IDisposable {
	protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "anatomy-test-" + Guid.NewGuid().ToString("N"));
	StringWriter output;
	protected Host host;
	protected string started;

	protected HostTest() {
		Application.persistentDataPath = dataDir;
		Start();
	}

	// A new run of the program on the same data folder.
	protected void Start() {
		output = new StringWriter();
		host = new Host(output);
		started = output.ToString();
	}

	// What the commands printed.
	protected string Run(params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (string line in lines) host.Run(line);
		return output.ToString();
	}

	protected string Show(params string[] lines) { return Run(lines.Concat(new[] { "show" }).ToArray()); }

	// What the engine wrote to stderr while the commands ran.
	protected string Errors(params string[] lines) {
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		try { Run(lines); } finally { Console.SetError(stderr); }
		return errors.ToString();
	}

	protected static string[] Lines(string show) { return show.Split('\n').Select(l => l.Trim()).ToArray(); }

	// The line of a part or control that starts with the given text, or null.
	protected static string Line(string show, string start) { return Lines(show).FirstOrDefault(l => l.StartsWith(start)); }

	protected static AppRoot App { get { return Engine.SceneObjects.First(g => g.name == "mainUI").GetComponent<AppRoot>(); } }

	public void Dispose() {
		if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
	}
}
