// Stand-in for the Unity engine: the built-in components the scripts use. They hold what the
// scripts set; nothing is rendered, simulated or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public float drag { get; set; }
        public bool isKinematic { get; set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any name is stored and read back here; a Unity Animator has only the parameters of its
        /// controller and warns on other names, which read false.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData { get; set; }
    }

    /// <summary>The splat map, float[height, width, layers]. A blank one takes the size of the first map set.</summary>
    public class TerrainData : Object
    {
        float[,,] map = new float[0, 0, 0];

        public int alphamapWidth => map.GetLength(1);
        public int alphamapHeight => map.GetLength(0);
        public int alphamapLayers => map.GetLength(2);

        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            float[,,] part = new float[height, width, alphamapLayers];
            for (int i = 0; i < height; i++)
                for (int j = 0; j < width; j++)
                    for (int k = 0; k < alphamapLayers; k++)
                        part[i, j, k] = map[y + i, x + j, k];
            return part;
        }

        public void SetAlphamaps(int x, int y, float[,,] map)
        {
            if (this.map.Length == 0)
                this.map = new float[y + map.GetLength(0), x + map.GetLength(1), map.GetLength(2)];
            for (int i = 0; i < map.GetLength(0); i++)
                for (int j = 0; j < map.GetLength(1); j++)
                    for (int k = 0; k < alphamapLayers; k++)
                        this.map[y + i, x + j, k] = map[i, j, k];
        }
    }
}
