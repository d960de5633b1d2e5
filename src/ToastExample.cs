using UnityEngine;
using ToastPlugin;

/// <summary>
/// Shows a fixed toast message through the plugin when Toast is called.
/// </summary>
public class ToastExample : MonoBehaviour {

    private void Start() {
    }

    public void Toast() {
        ToastHelper.ShowToast("This is a Toast", false);
    }
}
