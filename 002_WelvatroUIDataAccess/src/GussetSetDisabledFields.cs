/*
 * Works out which of a gusset plate's seven dimension inputs a user may still edit. It sets their
 * _Enabled flags from the _User (manually entered) flags, the brace arrangement and the order in
 * which fields became manual. SetDisabledFields is the entry point: it resets every flag, applies
 * brace-type locks, clears conflicting free-edge entries on multi-brace V or K braces, and calls
 * UpdateCheckboxDictionary twice to bring ManualFieldsList in line with the _User flags and lock
 * all but the newest entry. It then locks DistanceFromWP and, from the first three list entries,
 * the leftover field of each column or beam trio, before single-brace exceptions, a final
 * brace-type pass and change notifications. ManualFieldsList, stored on the gusset, is the state
 * that carries entry order from one call to the next.
 */
using System.Linq;
using Welvatro.Data;
using Welvatro.UI.DataAccess;

namespace Welvatro.UI.DataAccess
{
    /// <summary>
    /// Holds no state of its own; everything it reads or writes lives on the gusset and data
    /// objects passed in, plus the two CommonDataStatic flags checked at entry.
    /// </summary>
    public static class GussetSetDisabledFields
    {
        /// <summary>
        /// Locks the side fields that the brace type does not allow: for a non-single V brace the
        /// column side and its free edge, for a K brace the beam side and its free edge.
        /// </summary>
        public static void ConnectionDisabledFields(CommonData data, DetailData member)
        {
            // The method only ever switches flags off, so it relies on the caller having reset
            // them first; calling it a second time can re-impose these locks but never lifts any.
            var gusset = member.BraceConnect.Gusset;

            if (CommonMethods.IsVBraceNotSingle(data, member))
            {
                // Locking changes only whether the fields can be edited; their values and _User
                // flags are left as they are.
                gusset.ColumnSide_Enabled = false;
                gusset.ColumnSideFreeEdgeY_Enabled = false;
            }
            // Independent of the V brace test above, so a member passing both tests has all four
            // side fields locked.
            if (CommonMethods.IsKBrace(data, member))
            {
                gusset.BeamSide_Enabled = false;
                gusset.BeamSideFreeEdgeX_Enabled = false;
            }
        }

        /// <summary>
        /// Keeps ManualFieldsList, the order in which the six side, free-edge and corner-offset
        /// fields were made manual, in step with their _User flags. It handles at most one change
        /// per call: the first listed field whose flag was cleared is removed, or, if there is
        /// none, the first flagged field not yet listed is appended. Afterwards every entry except
        /// the last is locked, so only the newest manual field stays editable. Example: list
        /// [ColumnSide], user ticks CornerOffsetColumn; the list becomes [ColumnSide,
        /// CornerOffsetColumn] and ColumnSide_Enabled is set false.
        /// </summary>
        private static void UpdateCheckboxDictionary(BCGussetPlate gusset)
        {
            // Holds the enum name of a field that is still listed but no longer manual; if it
            // stays empty, no removal is pending and the addition branch runs instead.
            var fieldUnchecked = string.Empty;
            // Scanned in a fixed order: free edge X, free edge Y, column side, beam side, beam
            // offset, column offset. If two flags were cleared since the last call, only the
            // earlier one in this order is handled now, and the other is picked up on the next
            // call.
            if (!gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList.Contains(EGussetManualFields.BeamSideFreeEdgeX))
            {
                fieldUnchecked = EGussetManualFields.BeamSideFreeEdgeX.ToString();
            }
            else if (!gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList.Contains(EGussetManualFields.ColumnSideFreeEdgeY))
            {
                fieldUnchecked = EGussetManualFields.ColumnSideFreeEdgeY.ToString();
            }
            else if (!gusset.ColumnSide_User && gusset.ManualFieldsList.Contains(EGussetManualFields.ColumnSide))
            {
                fieldUnchecked = EGussetManualFields.ColumnSide.ToString();
            }
            else if (!gusset.BeamSide_User && gusset.ManualFieldsList.Contains(EGussetManualFields.BeamSide))
            {
                fieldUnchecked = EGussetManualFields.BeamSide.ToString();
            }
            else if (!gusset.CornerOffsetBeam_User && gusset.ManualFieldsList.Contains(EGussetManualFields.CornerOffsetBeam))
            {
                fieldUnchecked = EGussetManualFields.CornerOffsetBeam.ToString();
            }
            else if (!gusset.CornerOffsetColumn_User && gusset.ManualFieldsList.Contains(EGussetManualFields.CornerOffsetColumn))
            {
                fieldUnchecked = EGussetManualFields.CornerOffsetColumn.ToString();
            }
            // Removal branch. First looks the entry up by enum name, so it finds the same value
            // that Contains just matched and cannot come up empty here; List.Remove then drops
            // only the first matching occurrence.
            if (fieldUnchecked != string.Empty)
            {
                //Remove field that was recently unselected
                gusset.ManualFieldsList.Remove(gusset.ManualFieldsList.First(f => f.ToString() == fieldUnchecked));

                //Set most up to date manual field disabled state to true if there are any items in the manual fields list
                if (gusset.ManualFieldsList.Count > 0)
                {
                    // The list behaves like a stack: after a removal, the new last entry becomes
                    // the current manual field and is explicitly re-enabled, whatever earlier
                    // steps set. Example: [ColumnSide, BeamSide, CornerOffsetBeam] with BeamSide
                    // unticked becomes [ColumnSide, CornerOffsetBeam]. CornerOffsetBeam_Enabled is
                    // set true, the loop below locks ColumnSide, and BeamSide, now unlisted, keeps
                    // the value its caller left it with.
                    switch (gusset.ManualFieldsList[gusset.ManualFieldsList.Count - 1])
                    {
                        case EGussetManualFields.BeamSideFreeEdgeX:
                            gusset.BeamSideFreeEdgeX_Enabled = true;
                            break;
                        case EGussetManualFields.ColumnSideFreeEdgeY:
                            gusset.ColumnSideFreeEdgeY_Enabled = true;
                            break;
                        case EGussetManualFields.ColumnSide:
                            gusset.ColumnSide_Enabled = true;
                            break;
                        case EGussetManualFields.BeamSide:
                            gusset.BeamSide_Enabled = true;
                            break;
                        case EGussetManualFields.CornerOffsetBeam:
                            gusset.CornerOffsetBeam_Enabled = true;
                            break;
                        case EGussetManualFields.CornerOffsetColumn:
                            gusset.CornerOffsetColumn_Enabled = true;
                            break;
                    }
                }
            }
            else
            {
                //Add newest manual field
                if (gusset.BeamSideFreeEdgeX_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.BeamSideFreeEdgeX))
                {
                    // Addition branch, reached only when no removal was pending, using the same
                    // priority order as the removal scan and appending one field per call. The new
                    // entry's _Enabled is not touched here; when called from SetDisabledFields it
                    // is still true from the reset unless a brace lock or the free-edge clearing
                    // turned it off.
                    gusset.ManualFieldsList.Add(EGussetManualFields.BeamSideFreeEdgeX);
                }
                else if (gusset.ColumnSideFreeEdgeY_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.ColumnSideFreeEdgeY))
                {
                    gusset.ManualFieldsList.Add(EGussetManualFields.ColumnSideFreeEdgeY);
                }
                else if (gusset.ColumnSide_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.ColumnSide))
                {
                    gusset.ManualFieldsList.Add(EGussetManualFields.ColumnSide);
                }
                else if (gusset.BeamSide_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.BeamSide))
                {
                    gusset.ManualFieldsList.Add(EGussetManualFields.BeamSide);
                }
                else if (gusset.CornerOffsetBeam_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.CornerOffsetBeam))
                {
                    gusset.ManualFieldsList.Add(EGussetManualFields.CornerOffsetBeam);
                }
                else if (gusset.CornerOffsetColumn_User && !gusset.ManualFieldsList.Contains(EGussetManualFields.CornerOffsetColumn))
                {
                    gusset.ManualFieldsList.Add(EGussetManualFields.CornerOffsetColumn);
                }
            }

            //Iterate and update manual field disabled states
            foreach (var field in gusset.ManualFieldsList)
            {
                // Only entries equal to the last one are skipped, so with distinct entries exactly
                // the newest stays untouched; Last() is re-read on each pass, but the list does
                // not change inside the loop. An empty list skips the loop and locks nothing.
                if (field == gusset.ManualFieldsList.Last()) continue;

                // Runs after either branch, and also when nothing was added or removed, so older
                // manual entries are re-locked after SetDisabledFields has reset everything to
                // enabled. Each keeps the value typed earlier while only the newest remains
                // editable.
                switch (field)
                {
                    case EGussetManualFields.BeamSideFreeEdgeX:
                        gusset.BeamSideFreeEdgeX_Enabled = false;
                        break;
                    case EGussetManualFields.ColumnSideFreeEdgeY:
                        gusset.ColumnSideFreeEdgeY_Enabled = false;
                        break;
                    case EGussetManualFields.ColumnSide:
                        gusset.ColumnSide_Enabled = false;
                        break;
                    case EGussetManualFields.BeamSide:
                        gusset.BeamSide_Enabled = false;
                        break;
                    case EGussetManualFields.CornerOffsetBeam:
                        gusset.CornerOffsetBeam_Enabled = false;
                        break;
                    case EGussetManualFields.CornerOffsetColumn:
                        gusset.CornerOffsetColumn_Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds every gusset _Enabled flag of the member from scratch on each call. Apart from
        /// those flags, it writes only ManualFieldsList, the two free-edge _User flags in the
        /// multi-brace step, and change notifications. Its result depends on ManualFieldsList
        /// persisting between calls, because the lock order is read from that list rather than
        /// recomputed.
        /// </summary>
        public static void SetDisabledFields(CommonData data, DetailData member)
        {
            //Don't update checkbox dictionary while loading file, or while processing compliance
            if (CommonDataStatic.LoadingFileInProgress || CommonDataStatic.IsProcessing) return;

            // The steps below run in a fixed order: reset, brace locks, conflict clearing, list
            // sync, DistanceFromWP rules, single-brace exceptions, brace locks again,
            // notifications. A later step can override an earlier one, so reordering them changes
            // which fields end up editable.
            var gusset = member.BraceConnect.Gusset;

            //Reset all
            gusset.BeamSideFreeEdgeX_Enabled = true;
            // Everything starts editable so that locks from an earlier state do not linger. Each
            // later step only switches flags off, except the list sync re-enabling its newest
            // entry after a removal and the single-brace exceptions near the end.
            gusset.ColumnSideFreeEdgeY_Enabled = true;
            gusset.ColumnSide_Enabled = true;
            gusset.BeamSide_Enabled = true;
            gusset.CornerOffsetBeam_Enabled = true;
            gusset.CornerOffsetColumn_Enabled = true;
            gusset.DistanceFromWP_Enabled = true;

            //Set interdependent connection disabled fields
            ConnectionDisabledFields(data, member);

            // Applies only to V or K braces that are not single. When a side length is manual and
            // the free edge on the same side already holds a value above zero, the free edge stops
            // being manual and is locked, so the side entry wins.
            if (CommonMethods.IsVBraceNotSingle(data, member) || CommonMethods.IsKBraceNotSingle(data, member))
            {
                //Clear manual free edge entries for V or K braces in a multi brace installation where they conflict with a manual side entry
                if (gusset.ColumnSideFreeEdgeY > 0 && gusset.ColumnSide_User)
                {
                    // Clearing the _User flag is what lets the following UpdateCheckboxDictionary
                    // call find ColumnSideFreeEdgeY still listed and remove it. Example:
                    // ColumnSideFreeEdgeY = 2 with ColumnSide_User true clears the free-edge flag;
                    // a free edge of 0 is left alone even if ColumnSide is manual.
                    gusset.ColumnSideFreeEdgeY_User = false;
                    gusset.ColumnSideFreeEdgeY_Enabled = false;
                }
                // Same rule on the beam side. If both sides clear their free edges in one call,
                // two removals are pending at once.
                if (gusset.BeamSideFreeEdgeX > 0 && gusset.BeamSide_User)
                {
                    gusset.BeamSideFreeEdgeX_User = false;
                    gusset.BeamSideFreeEdgeX_Enabled = false;
                }
            }

            // Each call handles at most one removal or one addition, so two calls let two pending
            // changes settle in one update: for example both free edges cleared above, or one
            // field unticked while another was ticked (the first call removes, the second
            // appends). A third pending change waits for a later call.
            UpdateCheckboxDictionary(gusset);
            // The second call also re-runs the locking loop on the list as it stands after the
            // first call.
            UpdateCheckboxDictionary(gusset);

            // When any of the six fields are manually entered, the DistanceFromWP field should no longer be editable in the UI and therefore in the DistanceFromWP checkbox should remain checked and disabled (see DistanceFromWP_Enabled)
            if (gusset.BeamSideFreeEdgeX_User || gusset.ColumnSideFreeEdgeY_User || gusset.ColumnSide_User || gusset.BeamSide_User || gusset.CornerOffsetColumn_User || gusset.CornerOffsetBeam_User) gusset.DistanceFromWP_Enabled = false;

            // Allow DistanceFromWP to be automatically calculated when its checkbox is checked (and disabled) and a new call to Set Disable Fields is made (e.g. a change in a DistanceFromWP checkbox value elsewhere in the UI) or a disabled field changes value (e.g. from a parameter change elsewhere in the project)
            //Based off GetAutoCalcGussetDims_DistanceFromWP. The manual fields that appear before DistanceFromWP in the manual field list are forcefully disabled to allow it to be calculated when selected by the user
            if (gusset.DistanceFromWP_User || !gusset.DistanceFromWP_Enabled)
            {
                // This block runs when DistanceFromWP is manual or locked, which includes every
                // case where any of the six fields is manual. It reads the first three
                // ManualFieldsList entries, indexing each only after the matching _User flag
                // proves true, and only ever disables. The fields form two trios, column
                // (ColumnSide, ColumnSideFreeEdgeY, CornerOffsetColumn) and beam (BeamSide,
                // BeamSideFreeEdgeX, CornerOffsetBeam); once two members of a trio are fixed, the
                // branches lock the third. This first branch handles lists that start with
                // CornerOffsetColumn.
                if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[0] == EGussetManualFields.CornerOffsetColumn)
                {
                    // Entries 0 and 1 are both column fields, so the column trio is settled at
                    // this point.
                    if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSideFreeEdgeY)
                    {
                        // ColumnSide is the column leftover here, and it is locked before the
                        // third entry is looked at.
                        gusset.ColumnSide_Enabled = false;
                        // The third entry opens the beam trio: the listed beam field, together
                        // with any other beam field still flagged manual, locks the remaining one.
                        // Example: [CornerOffsetColumn, ColumnSideFreeEdgeY, CornerOffsetBeam,
                        // BeamSide] leaves the list sync with only BeamSide enabled. This block
                        // then locks ColumnSide and BeamSideFreeEdgeX, so BeamSide is the only one
                        // of the six left editable.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // If both BeamSide and BeamSideFreeEdgeX are manual, only
                            // BeamSideFreeEdgeX is locked here because BeamSide is tested first;
                            // BeamSide may still have been locked by the list sync if it is not
                            // the newest entry.
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // With BeamSideFreeEdgeX third, a manual BeamSide locks
                            // CornerOffsetBeam, or else a manual CornerOffsetBeam locks BeamSide.
                            // With neither flagged, the beam trio has only one fixed member and
                            // nothing more is locked.
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            // With BeamSide third, a manual free edge locks CornerOffsetBeam, or
                            // else a manual CornerOffsetBeam locks the free edge.
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSide)
                    {
                        // ColumnSide rather than its free edge as the second entry settles the
                        // column trio the other way, locking ColumnSideFreeEdgeY. The beam trio is
                        // then resolved from the third entry exactly as in the branch above.
                        gusset.ColumnSideFreeEdgeY_Enabled = false;
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSideFreeEdgeX)
                    {
                        // Entry 1 is a beam field, so here the third entry decides the column trio
                        // and the beam trio is completed from the _User flags alone. Example:
                        // [CornerOffsetColumn, BeamSideFreeEdgeX, ColumnSideFreeEdgeY] with
                        // BeamSide_User true locks ColumnSide and CornerOffsetBeam.
                        if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            // The column trio is CornerOffsetColumn plus ColumnSideFreeEdgeY, so
                            // ColumnSide goes; the beam trio has only BeamSideFreeEdgeX listed and
                            // needs one more manual flag before anything else is locked.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // Same with ColumnSide third, which leaves ColumnSideFreeEdgeY as the
                            // column leftover.
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            // BeamSideFreeEdgeX and BeamSide are both listed, so CornerOffsetBeam
                            // is locked outright. The column trio, with only CornerOffsetColumn
                            // listed, is completed from whichever of ColumnSide or its free edge
                            // is manual, ColumnSide being tested first.
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // Same, with CornerOffsetBeam as the second listed beam field, so
                            // BeamSide is the one left over.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSide)
                    {
                        // Mirror of the BeamSideFreeEdgeX case with BeamSide at entry 1. Where the
                        // beam leftover depends on flags, BeamSideFreeEdgeX_User is tested before
                        // CornerOffsetBeam_User.
                        if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // BeamSide and BeamSideFreeEdgeX listed together lock CornerOffsetBeam
                            // outright; the column leftover then comes from the ColumnSide or
                            // ColumnSideFreeEdgeY flag.
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // BeamSide and CornerOffsetBeam listed together leave
                            // BeamSideFreeEdgeX as the beam leftover.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetBeam)
                    {
                        // Entry 1 is CornerOffsetBeam, so a beam field third settles the beam trio
                        // outright, while a column field third settles the column trio; the other
                        // trio is finished from the flags.
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // BeamSideFreeEdgeX third with CornerOffsetBeam second makes BeamSide
                            // the beam leftover.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third pairs with CornerOffsetColumn at entry 0 and locks
                            // ColumnSideFreeEdgeY. The beam trio, with CornerOffsetBeam listed, is
                            // finished from the BeamSide or BeamSideFreeEdgeX flag, BeamSide
                            // first.
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            // ColumnSideFreeEdgeY third pairs with CornerOffsetColumn at entry 0
                            // and locks ColumnSide; the beam side follows the same flag order as
                            // the case above.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                }
                else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[0] == EGussetManualFields.CornerOffsetBeam)
                {
                    // Lists that start with CornerOffsetBeam. With ColumnSideFreeEdgeY at entry 1,
                    // a column field at entry 2 settles the column trio, while a beam field at
                    // entry 2 pairs with CornerOffsetBeam to settle the beam trio.
                    if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSideFreeEdgeY)
                    {
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third completes the column pair with the free
                            // edge, so ColumnSide is locked and the beam leftover comes from the
                            // flags.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // Example: [CornerOffsetBeam, ColumnSideFreeEdgeY, BeamSideFreeEdgeX]
                            // locks BeamSide. If ColumnSide_User is also true, CornerOffsetColumn
                            // is locked; otherwise a manual CornerOffsetColumn locks ColumnSide.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            // BeamSide third with CornerOffsetBeam first locks BeamSideFreeEdgeX,
                            // and the column leftover is chosen the same way as in the case above.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third with ColumnSideFreeEdgeY second locks
                            // CornerOffsetColumn; the beam trio, with only CornerOffsetBeam
                            // listed, is finished from the BeamSide flag first, then the free edge
                            // flag.
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSide)
                    {
                        // ColumnSide at entry 1 follows the same scheme, with the column leftover
                        // worked out from ColumnSideFreeEdgeY_User before CornerOffsetColumn_User.
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with ColumnSide and locks
                            // ColumnSideFreeEdgeY.
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // BeamSideFreeEdgeX third pairs with CornerOffsetBeam and locks
                            // BeamSide. A manual ColumnSideFreeEdgeY then locks
                            // CornerOffsetColumn, or else a manual CornerOffsetColumn locks the
                            // free edge.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSideFreeEdgeX)
                    {
                        // Entries 0 and 1 are CornerOffsetBeam and BeamSideFreeEdgeX, both beam
                        // fields, so BeamSide is locked at once and entry 2 only chooses which
                        // column pair to test. If entry 2 is BeamSide, none of the inner cases
                        // match and only BeamSide is locked.
                        gusset.BeamSide_Enabled = false;
                        if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            // Here ColumnSideFreeEdgeY is the only listed column field, so
                            // ColumnSide_User locks CornerOffsetColumn, or else
                            // CornerOffsetColumn_User locks ColumnSide.
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third: the column leftover is ColumnSideFreeEdgeY
                            // when ColumnSide is manual, otherwise ColumnSide when the free edge
                            // is manual.
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSide)
                    {
                        // Same scheme with BeamSide as the second beam entry, leaving
                        // BeamSideFreeEdgeX as the beam leftover.
                        gusset.BeamSideFreeEdgeX_Enabled = false;
                        if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetColumn)
                    {
                        // CornerOffsetColumn at entry 1 keeps both trios open until entry 2. Note
                        // the flag order for the column leftover here: ColumnSideFreeEdgeY_User is
                        // tested before ColumnSide_User, so if both are manual, ColumnSide is the
                        // one locked.
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // BeamSideFreeEdgeX third pairs with CornerOffsetBeam and locks
                            // BeamSide, with the same column flag order as the case above.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            // ColumnSideFreeEdgeY third pairs with CornerOffsetColumn and locks
                            // ColumnSide; the beam leftover comes from the BeamSide flag first.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                }
                else if (gusset.BeamSide_User && gusset.ManualFieldsList[0] == EGussetManualFields.BeamSide)
                {
                    // Lists that start with BeamSide. A CornerOffsetBeam at entry 1 settles the
                    // beam trio, so BeamSideFreeEdgeX is locked before entry 2 is checked.
                    if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetBeam)
                    {
                        gusset.BeamSideFreeEdgeX_Enabled = false;
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // With CornerOffsetColumn third, the free edge Y flag is tested first,
                            // so if both column flags are manual, ColumnSide is locked.
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third is the only listed column field, so a manual free
                            // edge locks CornerOffsetColumn, or else a manual CornerOffsetColumn
                            // locks the free edge.
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    // The block above and this one compare entry 1 with different values, so at
                    // most one of them runs; the else chain that follows continues from this test.
                    // A BeamSideFreeEdgeX at entry 1 pairs with BeamSide and locks
                    // CornerOffsetBeam.
                    if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSideFreeEdgeX)
                    {
                        gusset.CornerOffsetBeam_Enabled = false;
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetColumn)
                    {
                        // CornerOffsetColumn at entry 1 leaves the column trio open. Entry 2
                        // settles whichever trio it belongs to, and the other is finished from the
                        // flags, with ColumnSideFreeEdgeY_User tested first for the column
                        // leftover.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with BeamSide and locks
                            // BeamSideFreeEdgeX.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                            else if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third pairs with CornerOffsetColumn and locks
                            // ColumnSideFreeEdgeY. The beam leftover is CornerOffsetBeam if the
                            // free edge X is manual, otherwise BeamSideFreeEdgeX if
                            // CornerOffsetBeam is manual.
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSide)
                    {
                        // ColumnSide at entry 1 works the same way: entry 2 picks the trio that
                        // gets settled, and flags finish the other.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with BeamSide and locks
                            // BeamSideFreeEdgeX; a manual ColumnSideFreeEdgeY then locks
                            // CornerOffsetColumn, or else a manual CornerOffsetColumn locks the
                            // free edge.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSideFreeEdgeY)
                    {
                        // ColumnSideFreeEdgeY at entry 1: the same scheme, with ColumnSide_User
                        // tested before CornerOffsetColumn_User for the column leftover.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with BeamSide and locks
                            // BeamSideFreeEdgeX.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with the free edge Y and locks
                            // ColumnSide; the beam leftover comes from the free edge X flag first.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                }
                else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[0] == EGussetManualFields.BeamSideFreeEdgeX)
                {
                    // Lists that start with BeamSideFreeEdgeX. BeamSide at entry 1 settles the
                    // beam trio and locks CornerOffsetBeam, and entry 2 then decides the column
                    // leftover together with the column flags.
                    if (gusset.BeamSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSide)
                    {
                        gusset.CornerOffsetBeam_Enabled = false;
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            // ColumnSideFreeEdgeY third is the only listed column field, so
                            // ColumnSide_User locks CornerOffsetColumn, or else
                            // CornerOffsetColumn_User locks ColumnSide.
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetBeam)
                    {
                        // CornerOffsetBeam at entry 1 settles the beam trio the other way, locking
                        // BeamSide.
                        gusset.BeamSide_Enabled = false;
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSide)
                    {
                        // With ColumnSide at entry 1, entry 2 names the second member of whichever
                        // trio gets settled. Example: [BeamSideFreeEdgeX, ColumnSide,
                        // CornerOffsetColumn] locks ColumnSideFreeEdgeY; then a manual BeamSide
                        // locks CornerOffsetBeam, or failing that a manual CornerOffsetBeam locks
                        // BeamSide.
                        if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with the free edge X and locks
                            // BeamSide; a manual ColumnSideFreeEdgeY then locks
                            // CornerOffsetColumn.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetColumn)
                    {
                        // CornerOffsetColumn at entry 1: the same scheme, with the beam leftover
                        // always chosen from the BeamSide flag first.
                        if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                            else if (gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSideFreeEdgeY)
                    {
                        // ColumnSideFreeEdgeY at entry 1: a beam field third settles the beam
                        // trio, a column field third settles the column trio, and ColumnSide_User
                        // is tested before CornerOffsetColumn_User.
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            // BeamSide third pairs with the free edge X and locks
                            // CornerOffsetBeam.
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with the free edge Y and locks
                            // ColumnSide; a manual BeamSide then locks CornerOffsetBeam.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                }
                else if (gusset.ColumnSide_User && gusset.ManualFieldsList[0] == EGussetManualFields.ColumnSide)
                {
                    // Lists that start with ColumnSide. CornerOffsetColumn at entry 1 settles the
                    // column trio and locks ColumnSideFreeEdgeY.
                    if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetColumn)
                    {
                        gusset.ColumnSideFreeEdgeY_Enabled = false;
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // For the beam leftover here, BeamSideFreeEdgeX_User is tested before
                            // BeamSide_User, so with both manual, BeamSide is the one locked.
                            if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                            else if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSideFreeEdgeY)
                    {
                        // ColumnSideFreeEdgeY at entry 1 settles the column trio the other way,
                        // locking CornerOffsetColumn, with the beam handling the same as above.
                        gusset.CornerOffsetColumn_Enabled = false;
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                            else if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSide)
                    {
                        // BeamSide at entry 1 leaves both trios open, so entry 2 settles one and
                        // the flags finish the other.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with BeamSide and locks
                            // BeamSideFreeEdgeX; a manual ColumnSideFreeEdgeY then locks
                            // CornerOffsetColumn.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSideFreeEdgeX)
                    {
                        // BeamSideFreeEdgeX at entry 1 works the same way, with beam leftovers
                        // chosen from the BeamSide flag first.
                        if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third pairs with the free edge X and locks
                            // BeamSide.
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetBeam)
                    {
                        // CornerOffsetBeam at entry 1: where the beam leftover depends on flags,
                        // BeamSideFreeEdgeX_User is tested before BeamSide_User.
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSideFreeEdgeY_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSideFreeEdgeY_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with ColumnSide and locks
                            // ColumnSideFreeEdgeY; a manual free edge X then locks BeamSide, or
                            // else a manual BeamSide locks the free edge.
                            gusset.ColumnSideFreeEdgeY_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                            else if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSideFreeEdgeY)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                            else if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                }
                else if (gusset.ColumnSideFreeEdgeY_User && gusset.ManualFieldsList[0] == EGussetManualFields.ColumnSideFreeEdgeY)
                {
                    // Lists that start with ColumnSideFreeEdgeY, the last first-entry case. A list
                    // whose first entry matches none of the six tests, or whose matching flag is
                    // no longer set, gets no locks from this block.
                    if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSideFreeEdgeX)
                    {
                        if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third pairs with the free edge Y and locks
                            // CornerOffsetColumn; the beam leftover comes from the BeamSide flag
                            // first.
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with the free edge Y and locks
                            // ColumnSide.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                    }
                    else if (gusset.BeamSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.BeamSide)
                    {
                        // BeamSide at entry 1: entry 2 settles a trio, and the column leftover
                        // otherwise comes from ColumnSide_User before CornerOffsetColumn_User.
                        if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            // BeamSideFreeEdgeX third pairs with BeamSide and locks
                            // CornerOffsetBeam.
                            gusset.CornerOffsetBeam_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetColumn)
                    {
                        // CornerOffsetColumn at entry 1 pairs with the free edge Y and locks
                        // ColumnSide; entry 2 then completes the beam trio with the beam flags.
                        gusset.ColumnSide_Enabled = false;
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            // CornerOffsetBeam third: a manual BeamSide locks BeamSideFreeEdgeX,
                            // or else a manual free edge locks BeamSide.
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.ColumnSide_User && gusset.ManualFieldsList[1] == EGussetManualFields.ColumnSide)
                    {
                        // ColumnSide at entry 1 pairs with the free edge Y and locks
                        // CornerOffsetColumn, with the beam handling the same as above.
                        gusset.CornerOffsetColumn_Enabled = false;
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            if (gusset.BeamSideFreeEdgeX_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            if (gusset.BeamSide_User) gusset.CornerOffsetBeam_Enabled = false;
                            else if (gusset.CornerOffsetBeam_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetBeam)
                        {
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                    else if (gusset.CornerOffsetBeam_User && gusset.ManualFieldsList[1] == EGussetManualFields.CornerOffsetBeam)
                    {
                        // CornerOffsetBeam at entry 1: entry 2 settles one trio, and the flags
                        // finish the other as in the earlier branches.
                        if (gusset.BeamSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSide)
                        {
                            // BeamSide third pairs with CornerOffsetBeam and locks
                            // BeamSideFreeEdgeX; a manual ColumnSide then locks
                            // CornerOffsetColumn.
                            gusset.BeamSideFreeEdgeX_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.BeamSideFreeEdgeX_User && gusset.ManualFieldsList[2] == EGussetManualFields.BeamSideFreeEdgeX)
                        {
                            gusset.BeamSide_Enabled = false;
                            if (gusset.ColumnSide_User) gusset.CornerOffsetColumn_Enabled = false;
                            else if (gusset.CornerOffsetColumn_User) gusset.ColumnSide_Enabled = false;
                        }
                        else if (gusset.ColumnSide_User && gusset.ManualFieldsList[2] == EGussetManualFields.ColumnSide)
                        {
                            // ColumnSide third pairs with the free edge Y and locks
                            // CornerOffsetColumn.
                            gusset.CornerOffsetColumn_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                        else if (gusset.CornerOffsetColumn_User && gusset.ManualFieldsList[2] == EGussetManualFields.CornerOffsetColumn)
                        {
                            // CornerOffsetColumn third pairs with the free edge Y and locks
                            // ColumnSide; the beam leftover comes from the BeamSide flag first.
                            gusset.ColumnSide_Enabled = false;
                            if (gusset.BeamSide_User) gusset.BeamSideFreeEdgeX_Enabled = false;
                            else if (gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = false;
                        }
                    }
                }
            }

            //Set single brace disabled fields
            if (CommonMethods.IsSingleKBrace(data, member) && gusset.CornerOffsetColumn_User && gusset.ColumnSideFreeEdgeY_User) gusset.ColumnSide_Enabled = true;
            // Counterpart of the single K brace rule above: on a single V brace with
            // CornerOffsetBeam and BeamSideFreeEdgeX both manual, BeamSide is made editable again
            // even if the block above locked it. The ConnectionDisabledFields call that follows is
            // the last flag change and only ever disables, so its brace-type locks override any
            // re-enabling done here or by the list sync.
            if (CommonMethods.IsSingleVBrace(data, member) && gusset.CornerOffsetBeam_User && gusset.BeamSideFreeEdgeX_User) gusset.BeamSide_Enabled = true;

            //Set individual connection disabled fields
            ConnectionDisabledFields(data, member);

            //Update tree view if any disabled fields are updated
            data.OnPropertyChanged("ColumnSideFreeEdgeY_User");
            // These two are the only _User flags this method can change, and their notifications
            // are raised on the data object rather than on the gusset.
            data.OnPropertyChanged("BeamSideFreeEdgeX_User");

            // All seven _Enabled notifications are raised on every call that gets past the early
            // return, whether or not a value changed, so listeners re-read every flag after the
            // rebuild.
            gusset.OnPropertyChanged("BeamSideFreeEdgeX_Enabled");
            gusset.OnPropertyChanged("ColumnSideFreeEdgeY_Enabled");
            gusset.OnPropertyChanged("ColumnSide_Enabled");
            gusset.OnPropertyChanged("BeamSide_Enabled");
            gusset.OnPropertyChanged("CornerOffsetBeam_Enabled");
            gusset.OnPropertyChanged("CornerOffsetColumn_Enabled");
            gusset.OnPropertyChanged("DistanceFromWP_Enabled");
        }
    }
}
