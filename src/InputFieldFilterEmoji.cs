/*
 * Strips emoji from the attached InputField by running its text through CommonTool.SubEmojy and
 * writing the result back on every value change.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 删除Emoji表情
/// </summary>
[RequireComponent(typeof(InputField))]
public class InputFieldFilterEmoji : MonoBehaviour
{
    private InputField _mInputField;
    void Start()
    {
        _mInputField = GetComponent<InputField>();
        _mInputField.onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(string str)
    {
        _mInputField.text = CommonTool.SubEmojy(_mInputField.text);
    }
}
