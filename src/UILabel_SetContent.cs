/*
 * Shows localized text from String_Info_Manager, looked up by Text_Type and Text_ID, in the
 * UILabel on the same object, formatting it with Text_Params when any are set. Awake, Init and
 * SetContentParams each find the label if it is still missing, and Init and SetContentParams then
 * rebuild the text.
 */
using UnityEngine;
using System;


[ExecuteInEditMode]
public class UILabel_SetContent : MonoBehaviour {
    public StringReader_Type_Enum Text_Type;
    public int Text_ID;
    public string[] Text_Params;
    public bool UpdateNow = false;
    private UILabel mLable = null;
    public UILabel GetUILabel() {
        return mLable;
    }
    void Awake() {
        if (mLable == null) {
            mLable = this.gameObject.GetComponent<UILabel>();
        }
    }
    public void Init() {
        if (mLable == null) {
            mLable = this.gameObject.GetComponent<UILabel>();
        }
        TryComposeContent();
    }
    public void SetContentParams(params string[] args) {
        if (mLable == null) {
            mLable = this.gameObject.GetComponent<UILabel>();
        }
        Text_Params = args;
        TryComposeContent();
    }
    private void TryComposeContent() {
        if (mLable != null) {
            // With null or empty params, the content is shown unformatted.
            if (Text_Params == null || Text_Params.Length == 0) {
                mLable.text = String_Info_Manager.getInstance().getContent(Text_Type, Text_ID);
            } else {
                // If the content has a placeholder with no matching param, such as "{1}" with one
                // param, FormatException is swallowed and the label keeps its previous text.
                try {
                    mLable.text = String.Format(String_Info_Manager.getInstance().getContent(Text_Type, Text_ID), Text_Params);
                } catch (FormatException) {
                }
            }
        }
    }

}
