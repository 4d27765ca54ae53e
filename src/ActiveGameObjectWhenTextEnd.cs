/*
 * Switches a chosen object on or off once the TypeWritingText on the same object reports that its
 * text has ended.
 */
using UnityEngine;

[RequireComponent(typeof(TypeWritingText))]
public class ActiveGameObjectWhenTextEnd : MonoBehaviour
{
    TypeWritingText _Text;
    public GameObject _GameObject;
    public bool Invert = true;
    bool flag = true;

    private void OnEnable()
    {
        _Text = gameObject.GetComponent<TypeWritingText>();
        // Rearms the one-shot switch each time this component is enabled, so it can fire again.
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (_Text._IstextEnd && flag)
        {
            _GameObject.SetActive(Invert);
            flag = false;
        }
    }
}
