using UnityEngine;

/// <summary>
/// Debug helper that moves terrain paint between splat layers when keys are held.
/// </summary>
public class TerrainTextureChanger : MonoBehaviour {
    public Terrain terrain;
    public GameObject hills;
    public GameObject desirt;
    public GameObject snow;
    public GameObject jungle;
    private int Qid;

    // Use this for initialization
    void Start () {
        // Read once at start and not used anywhere else in this class.
        Qid = PlayerPrefs.GetInt ("Quest");
    }

    // Update is called once per frame
    void Update () {
        print ("s");
        // GetKey repeats every frame the key is held, rerunning a full alpha-map pass each frame.
        if (Input.GetKey (KeyCode.P)) {
            print ("ssdd");
            // P merges layers 0, 1 and 2 into layer 3; O, J and N gather into layers 0, 2 and 1.
            UpdateTerrainTexture (terrain.terrainData, 0, 3);
            UpdateTerrainTexture (terrain.terrainData, 1, 3);
            UpdateTerrainTexture (terrain.terrainData, 2, 3);
        }
        if (Input.GetKey (KeyCode.O)) {
            print ("ssdd");
            UpdateTerrainTexture (terrain.terrainData, 3, 0);
            UpdateTerrainTexture (terrain.terrainData, 1, 0);
            UpdateTerrainTexture (terrain.terrainData, 2, 0);
        }
        if (Input.GetKey (KeyCode.J)) {
            print ("ssdd");
            UpdateTerrainTexture (terrain.terrainData, 0, 2);
            UpdateTerrainTexture (terrain.terrainData, 1, 2);
            UpdateTerrainTexture (terrain.terrainData, 3, 2);
        }
        if (Input.GetKey (KeyCode.N)) {
            print ("ssdd");
            UpdateTerrainTexture (terrain.terrainData, 2, 1);
            UpdateTerrainTexture (terrain.terrainData, 0, 1);
            UpdateTerrainTexture (terrain.terrainData, 3, 1);
        }
        if (Input.GetKeyDown (KeyCode.Space)) {
            print ("ssdd");
            UpdateTerrainTexture (terrain.terrainData, 0, 3);
        }

        if (Input.GetKeyUp (KeyCode.C)) {

            UpdateTerrainTexture (terrain.terrainData, 3, 0);
        }
    }

    /// <summary>
    /// Both indices must be below the terrain's alpha layer count or the array access throws.
    /// </summary>
    private static void UpdateTerrainTexture (TerrainData terrainData, int textureNumberFrom, int textureNumberTo) {
        // get the current terrain's alpha map
        float[, , ] alphaMap = terrainData.GetAlphamaps (0, 0, terrainData.alphamapWidth, terrainData.alphamapHeight);

        // iterate through map, updating textures
        for (int x = 0; x < terrainData.alphamapWidth; x++) {
            for (int y = 0; y < terrainData.alphamapHeight; y++) {
                // Set the new texture to the max of both old texture or new one
                // (this gives it a smooth blend, and has the "growing" effect).
                alphaMap[x, y, textureNumberTo] = Mathf.Max (alphaMap[x, y, textureNumberFrom], alphaMap[x, y, textureNumberTo]);

                // Clear the old texture (alphas are out of 1, so adding up to two
                // textures will be greater than 1, leading to ugly results.
                alphaMap[x, y, textureNumberFrom] = 0;
            }
        }

        // set the new alpha map
        terrainData.SetAlphamaps (0, 0, alphaMap);
    }

    private void greenToSnow () {

        UpdateTerrainTexture (terrain.terrainData, 0, 1);
    }

    private void desertToGreen () {
        UpdateTerrainTexture (terrain.terrainData, 2, 0);
    }
    private void greenToDesert () {
        UpdateTerrainTexture (terrain.terrainData, 0, 2);
    }
    private void desertToSnow () {
        UpdateTerrainTexture (terrain.terrainData, 2, 1);
    }

    private void SnowToGreen () {
        UpdateTerrainTexture (terrain.terrainData, 1, 0);
    }
    private void SnowTODesert () {
        UpdateTerrainTexture (terrain.terrainData, 1, 2);
    }
  
}
