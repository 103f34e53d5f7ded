using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, builds only the objects its scripts look up with the
// start's own builders (Game), and ends with no error from the host, such as a message that no
// script receives.
public abstract class Scene : IDisposable {
	protected Scene () { Host.Reset(); }

	public void Dispose () { Assert.Empty(Host.errors); }

	protected static Vector3 V (float x, float y, float z) { return new Vector3(x, y, z); }

	protected static int Count (string name) { return Host.objects.FindAll(o => o.name == name).Count; }
}
