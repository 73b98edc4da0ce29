// Stand-in for the NGUI widgets these scripts use: a label keeps its text, the slider holds nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
}
