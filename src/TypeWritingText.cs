/*
 * Each time the object is enabled, reveals _text in the attached Text one character at a time,
 * then sets _IstextEnd.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[RequireComponent(typeof(Text))]
public class TypeWritingText : MonoBehaviour {

    public string _text;
    public Text _TextAnimate;
    public bool _IstextEnd;

	void OnEnable () {
        _TextAnimate = this.gameObject.GetComponent<Text>();
        // The coroutine waits before its first append, so the clearing below still happens first.
        StartCoroutine(TypeWriting(0));
        _TextAnimate.text = string.Empty;
        _IstextEnd = false;
    }
	
	void Start () {
	
	}

    void Update()
    {

    }
    /// <summary>
    /// Each call appends character i after 0.05 seconds, then starts the next call; a 3-character
    /// string takes about 0.15 seconds.
    /// </summary>
    IEnumerator TypeWriting(int i)
    {
        yield return new WaitForSeconds(0.05f);
        _TextAnimate.text += _text[i];
        i++;
        if (i < _text.Length)
        {
            StartCoroutine(TypeWriting(i));
        }
        else
        {
            _IstextEnd = true;
        }
    }
}
