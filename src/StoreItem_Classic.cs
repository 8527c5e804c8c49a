using UnityEngine;

/// <summary>
/// Store item bought with in-game money through the purchase manager; its bought flag is read from
/// and written to the store data under its type.
/// </summary>
public class StoreItem_Classic : StoreItem {

    #region VARIABLES
    public StoreData.Classic type;

    

    #endregion


    #region EVENTS
    public delegate void StoreItemEventHandler();
    public static event StoreItemEventHandler onBuySequenceCompleted;
    #endregion


    #region FUNCTIONS

    #region SET UP
    public override void setUpInitials() {
        // Restores the saved bought flag for this type, so setUpInitials must run before anything
        // checks isBought.
        isBought = DataCenter.Instance.storeData.getStoreItemClassic(type);
    }
    #endregion
    #region SEQUENCES

    /// <summary>
    /// Runs one buy attempt. Save and onBuySequenceCompleted happen on every path: already bought,
    /// failed payment or success.
    /// </summary>
    public void startBuySequence() {

        //
        //  You develper now decide WHAT kind of the store item you want to buy
        //  
        //  Check if store item is single use or multiple use
        //  
        //      If it is single use, then your store item object will not be saved in the player data.
        //      It means that player can by the same item multiple times which you do not want.
        //      To prevent player buying the store items more then once, we check if the store item object is bought or not.
        //          If item is bought, then just invoke buySequenceCompleted
        //          But, if it is not bought, buy this item.
        //  
        //      If it is multiple use, then your store item object will be saved in the palyer data.
        //      Plus, it will also work for single use item. Because developer has decided player, in order to buy this 
        //      item multiple times(such as 3 seconds extra time bonus)
        //  
        //
        //  After buy sequences are completed, wheter buying was successfull or not, invoke onBuySequenceCompleted
        //

        //
        //  If store item is single use
        //

        if (use == ItemUse.Use.SINGLE_USE) {

            //  if store item is not bought, buy it.
            //  if item is bought, end buy sequence by invoking onBuySequenceCompleted
            if (!isBought) {

                //  be sure you payed for this item
                if (buy()) {

                    // Set before buySuccessful and refresh so overrides see the item as bought; a
                    // single-use item is then skipped on later calls.
                    isBought = true;

                    //  update functional data
                    buySuccessful();
                    refresh();

                } else {    //  player didn;t buy it, so don't do anything...

                }
            }
        } else {

            //  if store item is multiple use
            //  buy meaning bying single item multiple times 


            if (use == ItemUse.Use.MULTI_USE) {
                // Multi-use items may be bought any number of times; isBought is left as it is and
                // each successful payment runs buySuccessful again.
                if (buy()) {

                    //
                    //  Single store item
                    //

                    //  Update most resent value and etc...
                    buySuccessful();
                    refresh();

                } else {
                    //  Store item purchasing failed
                }

            }

        }

        //  save current data
        DataCenter.Instance.storeData.setStoreItemClassic(type, isBought, true);

        // Static event, so every listener hears the completion of any classic item's buy sequence.
        if (onBuySequenceCompleted != null) {
            onBuySequenceCompleted();
        }

    }

    //  Returns TRUE if enough money existed while buying store item
    bool buy() {
        // Payment is done here; false means the cost could not be paid and nothing else in the
        // sequence changes state.
        return Management.Instance.game.purchaseManager.purchase(itemCost);
    }

    public virtual void buySuccessful() {

    }

    public virtual void refresh() {

    }

    #endregion



    #endregion

}
