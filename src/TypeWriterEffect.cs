/*
 * Reveals fullText one character at a time into the Text component on this object, waiting delay
 * seconds between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriterEffect : MonoBehaviour
{
    public string fullText;
    public float delay = 0.1f;
    private string currentText = string.Empty;

    void Start()
    {
        StartCoroutine(ShowText());
    }

    IEnumerator ShowText()
    {
        // The loop runs up to i equal to Length so the last step shows the whole text; i 0 shows
        // an empty string.
        for (int i = 0; i <= fullText.Length; i++)
        {
            currentText = fullText.Substring(0, i);
            this.GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);
        }
    }
}
