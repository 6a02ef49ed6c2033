/*
 * Runs the inventory screen for the tutorial, where the tutorial overlay gates and observes every
 * move. HandleInput first lets the overlay throttle the input. It then either drops whatever is
 * held on a left press, or passes the press to TryHandleMouseClickTutorial to pick something up.
 * The overlay's runes_grabbable and spells_grabbable flags block each kind of item, and successful
 * steps call back into the overlay. Grid arrays are mirrored into the player's runes and spells
 * arrays as items move, and hover tracking then drives the spell preview in demo_screen.
 */
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using System;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;

namespace Runers.ScreenSystem
{
     class TutorialInventoryScreen : InventoryScreen
    {

         public TutorialInventoryScreen(PhysicsGameScreen source)
             : base(source)
         {

         }
        public override void LoadContent()
        {
            base.LoadContent();
        }

        /// <summary>
        /// Runs once per frame. Drops and pickups happen before the hover and preview pass, so
        /// hovering sees the cells as they stand after this frame's move.
        /// </summary>
        public override void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input, Microsoft.Xna.Framework.GameTime gameTime)
        {
            // The overlay gets the input by reference, so it can replace what every later check in
            // this method reads.
            if (ScreenManager.Tutorial_Overlay_Screen != null)
            {
                ScreenManager.Tutorial_Overlay_Screen.ThrottleControls(ref input);
            }

            // The combine button counts only while the overlay allows combining, and a click on it
            // notifies the overlay.
            if(ScreenManager.Tutorial_Overlay_Screen.combine_clickable && button.check_click(input))
            {
                ScreenManager.Tutorial_Overlay_Screen.CombinerCombined();
            }


            // _leftMouseHandled turns a held button into a single action. It is set on the first
            // pressed frame and cleared only after release, so holding the button does not repeat
            // a drop or pickup.
            if (input.MouseState.LeftButton == ButtonState.Pressed && !_leftMouseHandled)
            {
                _leftMouseHandled = true;

                // With something held, the press is a drop on whichever area lies under the
                // cursor; a press outside every area leaves the object held.
                if (_draggedThumbnail != null)
                {
                    Point pos = new Point(input.MouseState.X, input.MouseState.Y);

                    if (_draggedObjectType == Utilities.Enums.DraggedObjectType.Rune)
                    {
                        // A held rune can be dropped only while the overlay allows grabbing runes;
                        // otherwise the press is used up and the rune stays held.
                        if (ScreenManager.Tutorial_Overlay_Screen.runes_grabbable)
                        {
                            if (_inventoryArea.Contains(pos))
                            {
                                // The cell index comes back with the column in X and the row in Y.
                                // The player's runes array holds four per row, e.g. row 2, column
                                // 1 is runes[9].
                                pos = getCellIndexFromPositionForInventory(pos);

                                if (_inventoryItems[pos.Y, pos.X] == null)
                                {
                                    _inventoryItems[pos.Y, pos.X] = _draggedObject;
                                    RoomController.MyPlayer().runes[pos.Y * 4 + pos.X] = (Rune)_draggedObject;
                                    _inventoryItemThumbnails[pos.Y, pos.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.None;
                                }
                                else
                                {
                                    // An occupied cell swaps: the held rune goes in and the
                                    // previous one becomes held, keeping the _draggedObjectPoint
                                    // from the first pickup.
                                    object origObj = _inventoryItems[pos.Y, pos.X];
                                    Texture2D origThumb = _inventoryItemThumbnails[pos.Y, pos.X];

                                    _inventoryItems[pos.Y, pos.X] = _draggedObject;
                                    RoomController.MyPlayer().runes[pos.Y * 4 + pos.X] = (Rune)_draggedObject;
                                    _inventoryItemThumbnails[pos.Y, pos.X] = _draggedThumbnail;

                                    _draggedThumbnail = origThumb;
                                    _draggedObject = origObj;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.Rune;
                                }
                            }
                            else if (_combinerArea.Contains(pos))
                            {
                                // The combiner is a single row indexed by X and is not written
                                // into the player's runes array; the inventory key handler below
                                // writes combiner runes back into it.
                                pos = getCellIndexFromPositionForCombiner(pos);

                                if (_combinerItems[pos.X] == null)
                                {
                                    _combinerItems[pos.X] = _draggedObject;
                                    _combinerItemThumbnails[pos.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.None;

                                    ScreenManager.Tutorial_Overlay_Screen.RunePutInCombiner();
                                } else
                                {
                                    object origObj = _combinerItems[pos.X];
                                    Texture2D origThumb = _combinerItemThumbnails[pos.X];

                                    _combinerItems[pos.X] = _draggedObject;
                                    _combinerItemThumbnails[pos.X] = _draggedThumbnail;

                                    _draggedThumbnail = origThumb;
                                    _draggedObject = origObj;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.Rune;

                                }
                            } else if(_inventoryTrashArea.Contains(pos))
                            {
                                pos = GetCellIndexFromPositionForInventoryTrash(pos);

                                
                                // The trash keeps one item, so each drop here replaces whatever it
                                // held before.
                                _inventoryTrashItem = _draggedObject;
                                _inventoryTrashThumbnail = _draggedThumbnail;
                               _draggedThumbnail = null;
                                _draggedObject = null;
                                _draggedObjectPoint = Point.Zero;
                                _draggedObjectType = Utilities.Enums.DraggedObjectType.None;



                            } else if (UberLibrary.uber_Misc.Contains(_spellsArea, pos))
                            {
                                // A rune dropped on a spell is used up only if it is one of that
                                // spell's components and AddRuneLevel accepts it; otherwise it
                                // stays held and nothing changes.
                                pos = getCellIndexFromPositionForSpells(pos);

                                if(_spellsItems[pos.X] != null && RuneIsComponent( (_spellsItems[pos.X] as Spell).spell_data, (int)(_draggedObject as Rune).rune) )
                                {
                                    if ((_spellsItems[pos.X] as Spell).AddRuneLevel((_draggedObject as Rune).rune))
                                    {
                                        _draggedThumbnail = null;
                                        _draggedObject = null;
                                        _draggedObjectPoint = Point.Zero;
                                        _draggedObjectType = Utilities.Enums.DraggedObjectType.None;
                                        ScreenManager.Tutorial_Overlay_Screen.SpellUpgraded();
                                    }
                                }
                            }
                        }
                    }
                    else if (_draggedObjectType == Utilities.Enums.DraggedObjectType.Spell)
                    {
                       
                        // Spells follow the same place-or-swap pattern, but spell slot X maps to
                        // the player's spells[X + 1], e.g. slot 0 is spells[1].
                        if (ScreenManager.Tutorial_Overlay_Screen.spells_grabbable)
                        {
                            if (UberLibrary.uber_Misc.Contains(_spellsArea, pos))
                            {
                                pos = getCellIndexFromPositionForSpells(pos);

                                if (_spellsItems[pos.X] == null)
                                {
                                    _spellsItems[pos.X] = _draggedObject;
                                    RoomController.MyPlayer().spells[pos.X + 1] = (Spell)_draggedObject;
                                    _spellsItemThumbnails[pos.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.None;

                                    ScreenManager.Tutorial_Overlay_Screen.SpellPlacedInEmptySlot();
                                }
                                else
                                {
                                    object origObj = _spellsItems[pos.X];
                                    Texture2D origThumb = _spellsItemThumbnails[pos.X];

                                    _spellsItems[pos.X] = _draggedObject;
                                    RoomController.MyPlayer().spells[pos.X + 1] = (Spell)_draggedObject;
                                    _spellsItemThumbnails[pos.X] = _draggedThumbnail;

                                    _draggedThumbnail = origThumb;
                                    _draggedObject = origObj;
                                    _draggedObjectType = Utilities.Enums.DraggedObjectType.Spell;
                                }
                            }

                            else if (_spellsTrashArea.Contains(pos))
                            {
                                // As with runes, the spell trash holds one spell and each drop
                                // overwrites it.
                                pos = getCellIndexFromPositionForSpellsTrash(pos);

                                _spellsTrashItem = _draggedObject;
                                _spellsTrashThumbnail = _draggedThumbnail;

                                _draggedThumbnail = null;
                                _draggedObject = null;
                                _draggedObjectPoint = Point.Zero;
                                _draggedObjectType = Utilities.Enums.DraggedObjectType.None;



                            }

                        }
                    }

                }else
                {
                    // With nothing held, the press becomes a pickup attempt at the cursor, always
                    // treated as a left click.
                    TryHandleMouseClickTutorial(input, new Vector2(input.MouseState.X, input.MouseState.Y), MouseButtons.LeftButton);
                }

            }
            else if (input.MouseState.LeftButton != ButtonState.Pressed)
            {
                _leftMouseHandled = false;
            }



       
            if (input.MouseState.RightButton != ButtonState.Pressed)
                _rightMouseHandled = false;

            

                //Check mouse hover     
            Point pos2 = new Point(input.MouseState.X, input.MouseState.Y);

            

            if (_inventoryArea.Contains(pos2))
            {
                pos2 = getCellIndexFromPositionForInventory(pos2);
                if (_inventoryItems[pos2.Y, pos2.X] != null)
                {
                    _hoveredObject = _inventoryItems[pos2.Y, pos2.X];
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.Rune;
                    _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                }
                else
                {
                    _hoveredObject = null;
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.None;
                }
            }
            else if (_combinerArea.Contains(pos2))
            {
                pos2 = getCellIndexFromPositionForCombiner(pos2);
                if (_combinerItems[pos2.X] != null)
                {
                    _hoveredObject = _combinerItems[pos2.X];
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.Rune;
                    _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                }
                else
                {
                    _hoveredObject = null;
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.None;
                }
            }
            
            else if (UberLibrary.uber_Misc.Contains(_spellsArea, pos2))
            {
                pos2 = getCellIndexFromPositionForSpells(pos2);
                if (_spellsItems[pos2.X] != null)
                {
                    _hoveredObject = _spellsItems[pos2.X];
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.Spell;
                    _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                }
                else
                {
                    _hoveredObject = null;
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.None;
                }
            } else if (_spellsTrashArea.Contains(pos2))
            {
                // Any point in the spell trash area hovers its single item.
                pos2 = getCellIndexFromPositionForSpellsTrash(pos2);
                if (_spellsTrashItem != null)
                {
                    _hoveredObject = _spellsTrashItem;
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.Spell;
                    _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                }
                else
                {
                    _hoveredObject = null;
                    _hoveredObjectType = Utilities.Enums.DraggedObjectType.None;
                }
            }
            else
            {
                _hoveredObject = null;
                _hoveredObjectType = Utilities.Enums.DraggedObjectType.None;
            }

            // _hoveredObjectSpellID remembers which spell demo_screen shows, with -1 for none, so
            // LoadSpell and Clear run only when it changes. While a spell is held and no spell is
            // hovered, the held spell is previewed. For example, dragging spell 5 over empty space
            // loads 5 once, and later frames find the id already at 5 and do nothing.
            if (_draggedObject != null && _draggedObjectType == Utilities.Enums.DraggedObjectType.Spell)
            {
                if ((_hoveredObject == null || _hoveredObjectType != Utilities.Enums.DraggedObjectType.Spell) && _hoveredObjectSpellID != (_draggedObject as Spell).unique_object_id)
                {
                    demo_screen.LoadSpell((Utilities.Enums.MasterSpellList)(_draggedObject as Spell).unique_object_id);
                    _hoveredObjectSpellID = (_draggedObject as Spell).unique_object_id;
                }
            }         
            else if (_hoveredObject == null && _hoveredObjectSpellID != -1)
            {
                // The preview is cleared once nothing is hovered and no spell is held.
                if (_draggedObject == null || _draggedObjectType != Utilities.Enums.DraggedObjectType.Spell)
                {
                    _hoveredObjectSpellID = -1;
                    demo_screen.Clear();
                }
            } 
            // This check runs after the dragged-spell branch, so a hovered spell replaces the
            // preview of a held one.
            if (_hoveredObject != null && _hoveredObjectType == Utilities.Enums.DraggedObjectType.Spell &&_hoveredObjectSpellID != (_hoveredObject as Spell).unique_object_id)
            {
                demo_screen.LoadSpell((Utilities.Enums.MasterSpellList)(_hoveredObject as Spell).unique_object_id);
                _hoveredObjectSpellID = (_hoveredObject as Spell).unique_object_id;
            }

            //Check toggle key
            if (input.IsNewKeyPress(Utilities.Globals.key_inventory))
            {

                // Closing by key returns the held object first. Each combiner rune is then written
                // into the first empty slot of the player's 16 rune slots before MenuCancel closes
                // the screen.
                ReturnDraggedObject();
                //Return anything in the combiner to the backpack.
                foreach (object item in _combinerItems)
                {
                    if (item != null)
                    {
                        int index = 0;
                        // 0x10 covers the 16 rune slots, four rows of four as in the grid indexing
                        // above.
                        for (int i2 = 0; i2 < 0x10; i2++)
                        {


                            if (RoomController.MyPlayer().runes[i2] == null)
                            {
                                index = i2;
                                break;
                            }

                        }
                        RoomController.MyPlayer().runes[index] = (Rune)item;
                    }

                }

                MenuCancel();
            }
        }



         /// <summary>
         /// Handles a click on the slot under position. A left click picks an item up, and a right
         /// click sends a rune between the inventory and the combiner. Returns true when a
         /// grabbable, occupied slot took the click, and false otherwise, including when the
         /// overlay forbids the grab.
         /// </summary>
         public bool TryHandleMouseClickTutorial(InputHelper input, Vector2 position, FarseerPhysics.SamplesFramework.MouseButtons button)
         {
             // The early exit covers the four spell slots explicitly and each extra spell slot
             // only once it is unlocked; a point in none of the areas returns false before any
             // cell lookup.
             Point pos = new Point((int)position.X, (int)position.Y);

             //Bail out if click location is out of bounds.
             if (!_inventoryArea.Contains(pos)
                 && !_combinerArea.Contains(pos)
                 && !_spellsTrashArea.Contains(pos)
                 && !_inventoryTrashArea.Contains(pos)
                 && !_spellsArea[0].Contains(pos)
                 && !_spellsArea[1].Contains(pos)
                 && !_spellsArea[2].Contains(pos)
                 && !_spellsArea[3].Contains(pos)
                 && (!RoomController.MyPlayer().firstExtraSpellUnlocked || !_extraSpellsArea[0].Contains(pos))
                 && (!RoomController.MyPlayer().secondExtraSpellUnlocked || !_extraSpellsArea[1].Contains(pos))
                 && (!RoomController.MyPlayer().thirdExtraSpellUnlocked || !_extraSpellsArea[2].Contains(pos)))
                 return false;

             //Coordinates within inventory.
             if (_inventoryArea.Contains(pos))
             {
                 pos = getCellIndexFromPositionForInventory(pos);
                 // An X of -1 from the cell lookup is treated as a point in the area that hits no
                 // cell.
                 if (pos.X == -1)
                     return false;

                 if (ScreenManager.Tutorial_Overlay_Screen.runes_grabbable && _inventoryItems[pos.Y, pos.X] != null)
                 {
                     bool remove = true;

                     // remove starts true. A right click sets it from InsertIntoCombiner, so a
                     // rune the combiner refuses stays in its cell, while a left-click pickup
                     // always empties the cell.
                     if (button == FarseerPhysics.SamplesFramework.MouseButtons.RightButton)
                     {
                         remove = InsertIntoCombiner(_inventoryItemThumbnails[pos.Y, pos.X], (Rune)_inventoryItems[pos.Y, pos.X]);
                     }//Left mouse button clicked.
                     else if (button == MouseButtons.LeftButton)
                     {
                         _draggedThumbnail = _inventoryItemThumbnails[pos.Y, pos.X];
                         _draggedObject = _inventoryItems[pos.Y, pos.X];
                         _draggedObjectType = Utilities.Enums.DraggedObjectType.Rune;
                         // The origin is stored with the row in X and the column in Y, the reverse
                         // of pos.
                         _draggedObjectPoint = new Point(pos.Y, pos.X);
                         ScreenManager.Tutorial_Overlay_Screen.RunePickedUp();
                     }

                     if(remove)
                     {
                         // The grid cell, the player's runes entry and the thumbnail are cleared
                         // together so the three stay in step.
                         _inventoryItems[pos.Y, pos.X] = null;
                         RoomController.MyPlayer().runes[pos.Y * 4 + pos.X] = null;
                         _inventoryItemThumbnails[pos.Y, pos.X] = null;
                     }

                     return true;
                 }
                 return false;
             }
             else if (_combinerArea.Contains(pos))
             {
                 pos = getCellIndexFromPositionForCombiner(pos);
                 if (pos.X == -1)
                     return false;

                 if (ScreenManager.Tutorial_Overlay_Screen.runes_grabbable && _combinerItems[pos.X] != null)
                 {
                     //Right mouse button clicked, place it back in inventory immediately!
                     if (button == FarseerPhysics.SamplesFramework.MouseButtons.RightButton)
                     {
                         // A right click sends the rune to the first empty player rune slot and
                         // converts that slot to a grid cell, e.g. slot 6 gives row 1, column 2.
                         for (int i2 = 0; i2 < 0x10; i2++)
                         {
                             if (RoomController.MyPlayer().runes[i2] == null)
                             {
                                 RoomController.MyPlayer().runes[i2] = (Rune)_combinerItems[pos.X];

                                 int i3 = i2 / 4;
                                 int j = i2 - (i3 * 4); ;

                                 _inventoryItems[i3, j] = _combinerItems[pos.X];
                                 _inventoryItemThumbnails[i3, j] = _combinerItemThumbnails[pos.X];
                                 break;
                             }
                         }



                     }//Left mouse button clicked.
                     else if (button == MouseButtons.LeftButton)
                     {
                         // A rune dragged out of the combiner has no inventory origin, so its
                         // point is reset to zero.
                         _draggedThumbnail = _combinerItemThumbnails[pos.X];
                         _draggedObject = _combinerItems[pos.X];
                         _draggedObjectType = Utilities.Enums.DraggedObjectType.Rune;
                         _draggedObjectPoint = Point.Zero;
                     }
                     //Remove it from the combiner, no matter which mouse button.
                     _combinerItems[pos.X] = null;
                     _combinerItemThumbnails[pos.X] = null;
                     return true;
                 }
                 return false;
             }
             else if (UberLibrary.uber_Misc.Contains(_spellsArea, pos))
             {
                 pos = getCellIndexFromPositionForSpells(pos);
                 if (pos.X == -1)
                     return false;

                 // A right click on an occupied spell slot changes nothing yet still returns true,
                 // so the click counts as handled.
                 if (ScreenManager.Tutorial_Overlay_Screen.spells_grabbable && _spellsItems[pos.X] != null)
                 {
                     //Right mouse button clicked, shouldn't happen for spells.
                     if (button != FarseerPhysics.SamplesFramework.MouseButtons.RightButton)
                     {
                         if (button == MouseButtons.LeftButton)
                         {
                             _draggedThumbnail = _spellsItemThumbnails[pos.X];
                             _draggedObject = _spellsItems[pos.X];
                             _draggedObjectType = Utilities.Enums.DraggedObjectType.Spell;
                             _draggedObjectPoint = new Point(pos.X, 0);

                             // Lifting a spell empties the player's spells[X + 1] at once, not
                             // when it is dropped.
                             RoomController.MyPlayer().spells[pos.X + 1] = null;
                             _spellsItems[pos.X] = null;
                             _spellsItemThumbnails[pos.X] = null;

                         }
                     }

                     return true;
                 }
                 return false;
             } else if (_spellsTrashArea.Contains(pos))
             {
                 pos = getCellIndexFromPositionForSpellsTrash(pos);
                 if (pos.X == -1)
                     return false;

                 // Only a left click takes the trashed spell back into the hand, and the trash
                 // slot is cleared at that moment.
                 if (ScreenManager.Tutorial_Overlay_Screen.spells_grabbable && _spellsTrashItem != null)
                 {
                     //Right mouse button clicked, shouldn't happen for spells.
                     if (button != FarseerPhysics.SamplesFramework.MouseButtons.RightButton)
                     {
                         if (button == MouseButtons.LeftButton)
                         {
                             _draggedThumbnail = _spellsTrashThumbnail;
                             _draggedObject = _spellsTrashItem;
                             _draggedObjectType = Utilities.Enums.DraggedObjectType.Spell;

                             _spellsTrashItem = null;
                             _spellsTrashThumbnail = null;

                         }
                     }

                     return true;
                 }
                 return false;
             } else if (_inventoryTrashArea.Contains(pos))
             {
                 pos = GetCellIndexFromPositionForInventoryTrash(pos);
                 if (pos.X == -1)
                     return false;

                 // The inventory trash works like the spell trash but for runes, gated by
                 // runes_grabbable.
                 if (ScreenManager.Tutorial_Overlay_Screen.runes_grabbable && _inventoryTrashItem != null)
                 {
                     if (button != FarseerPhysics.SamplesFramework.MouseButtons.RightButton)
                     {
                         if (button == MouseButtons.LeftButton)
                         {
                             _draggedThumbnail = _inventoryTrashThumbnail;
                             _draggedObject = _inventoryTrashItem;
                             _draggedObjectType = Utilities.Enums.DraggedObjectType.Rune;

                             _inventoryTrashItem = null;
                             _inventoryTrashThumbnail = null;

                         }
                     }

                     return true;
                 }
                 return false;
             }



             // Any point that passed the bounds check but matched none of the branches above, such
             // as an unlocked extra spell slot, ends here.
             return false;
         }

    }
}
