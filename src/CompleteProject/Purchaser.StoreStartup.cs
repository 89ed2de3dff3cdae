using UnityEngine;
using UnityEngine.Purchasing;

namespace CompleteProject
{
    // The members the other pieces use and none declares: the lobby's manager, the store
    // references and the store's start-up callbacks.
    public partial class Purchaser : MonoBehaviour, IStoreListener
    {
        public Game_Manager GM;

        private IStoreController m_StoreController;
        private IExtensionProvider m_StoreExtensionProvider;

        // The unit chosen in the lobby's list, for Gacha_Buy.
        private int Selected_GachaNumber { get { return GM.Selected_GachaNum; } }

        void Start()
        {
            InitializePurchasing();
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }
    }
}
