/*
 * Smooths the unscaled frame time and, when bol_Enable_FPS is set, draws it as milliseconds and
 * frames per second at the top left, in text one fifteenth of the screen height.
 */
using UnityEngine;

/// <summary>
/// Draw FPS Screen,
/// put into the objects and display FPS status at app
/// </summary>

public class FPS : MonoBehaviour
{
    float deltaTime = 0.0f;
    public bool bol_Enable_FPS = false;

    private void Update()
    {
        // Moves the average 10% toward the latest frame: 0.020 with a 0.010 frame gives 0.019.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
    }

    private void OnGUI()
    {
        if (bol_Enable_FPS == true)
        {
            int w = Screen.width, h = Screen.height;
            GUIStyle style = new GUIStyle();

            Rect rect = new Rect(0, 0, w, h * 2 / 30);

            style.alignment = TextAnchor.UpperLeft;
            style.fontSize = h * 2 / 30;
            style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
            float ms = deltaTime * 1000.0f;

            float fps = 1.0f / deltaTime;
            string text = string.Format("{0:0.0} ms ({1:0.} fps)", ms, fps);

            GUI.Label(rect, text, style);        
        }
    }
}
