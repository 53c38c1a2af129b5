/*
 * Shows a white full-screen flash that fades out. ClashCamera.Flash spawns a new object carrying
 * FlashEffect, which fills a 4x4 white texture in Awake, stretches it over the screen in OnGUI
 * with falling alpha, and destroys itself and the texture once alpha reaches zero.
 */
using UnityEngine;

public class ClashCamera : MonoBehaviour {

    public void Flash() {
        FlashEffect.Play();
    }
}

class FlashEffect : MonoBehaviour {

    Texture2D texture;
    float alpha;

    public static void Play() {
        GameObject obj = new GameObject("Flash");
        obj.AddComponent<FlashEffect>();
    }

    void Awake() {
        texture = new Texture2D(4, 4, TextureFormat.RGB24, false);
        for (int i = 0; i < texture.height; ++i) {
            for (int j = 0; j < texture.width; ++j) {
                texture.SetPixel(j, i, Color.white);
            }
        }
        texture.Apply();
        alpha = 1.0f;
    }

    void OnGUI() {
        if (Event.current.type == EventType.Repaint) {
            // OnGUI can run several times per frame, so the fade only steps on Repaint; at 2 per
            // second, 0.016s frames subtract 0.032 each and the flash lasts about half a second.
            float d = Mathf.Clamp01(Time.deltaTime * 2);
            alpha = Mathf.Clamp01(alpha - d);
        }
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
        if (alpha == 0.0f) Destroy(gameObject);
    }

    void OnDestroy() {
        Destroy(texture);
    }
}
