/*
 * Reorients an existing DBText or MText so it sits on a segment of a picked Line or Polyline. The
 * text comes from a single pre-selected text object or a prompt, then the user picks the line near
 * the wanted segment and chooses, through two keyword prompts, where along the segment (start,
 * centre, end) and at which vertical side the text is anchored. In one transaction the anchor
 * point and tangent of the segment are computed, the two choices are combined into one attachment
 * point, and the text's justification, anchor and rotation are set. Pressing Esc at any prompt
 * ends the command before anything is written.
 */
using System;
using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace AddOnCMDTools.Commands
{
internal class TextOrientationCommand
{
    public void OrientaTestoSuSegmento()
    {
        Document doc = Application.DocumentManager.MdiActiveDocument;
        Editor ed = doc.Editor;
        Database db = doc.Database;

        ObjectId textId = ObjectId.Null;

        Int32 IDS_TOR_SELECT_TEXT = 58372; // Select a Text or a MText 
        Int32 IDS_TOR_SELECT_TEXT_WARNING = 58373; // The Object selected must be a Text or a MText.
        Int32 IDS_TOR_SELECT_POLYLINE = 58374; // Select Line or Polyline:
        Int32 IDS_TOR_SELECT_SEGMENT = 58375; // Select a segment on the Polyline or Line:
        Int32 IDS_TOR_SELECT_SEGMENT_WARNING = 58376; // No segment found here 
        Int32 IDS_TOR_MUST_SELECT_POLYLINE = 58397; // \nYou must select Line or Polyline. 

        Int32 IDS_HM_CENTERED = 2264;
        Int32 IDS_ALIGN_OPTIONS = 2202; // Text position relative to segment/arc
        Int32 IDS_TOR_SX = 2265; // Left
        Int32 IDS_TOR_DX = 2266; // Right

        Int32 IDS_JUSTIFY_OPTIONS = 2260; // Select the vertical justification relative to segment/arc
        Int32 IDS_TOR_TOP = 2261; // Top
        Int32 IDS_TOR_MIDDLE = 2262; // Middle
        Int32 IDS_TOR_BOTTOM = 2263; // Bottom


        PromptSelectionResult psr = ed.SelectImplied();


        // The pre-selection is used only when it holds exactly one object and that object is a
        // text; anything else falls through to the prompt.
        if (psr.Status == PromptStatus.OK && psr.Value.Count == 1)
        {
            ObjectId preselId = psr.Value.GetObjectIds()[0];
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (tr.GetObject(preselId, OpenMode.ForRead) is DBText || tr.GetObject(preselId, OpenMode.ForRead) is MText)
                    textId = preselId;

                tr.Commit();
            }
        }

        if (textId == ObjectId.Null)
        {
            PromptEntityOptions peo = new PromptEntityOptions("\n" + LoadResourcesHelper.GetDllString("Select a Text or a MText ", IDS_TOR_SELECT_TEXT));
            peo.SetRejectMessage("\n" + LoadResourcesHelper.GetDllString("The Object selected must be a Text or a MText.", IDS_TOR_SELECT_TEXT_WARNING));
            peo.AddAllowedClass(typeof(DBText), false);
            peo.AddAllowedClass(typeof(MText), false);
            PromptEntityResult per = ed.GetEntity(peo);
            if (per.Status != PromptStatus.OK) return;

            textId = per.ObjectId;
        }

        // Only Polyline and Line are accepted; other curves are rejected by the prompt.
        PromptEntityOptions peoPolyline = new PromptEntityOptions("\n" + LoadResourcesHelper.GetDllString("Select Line or Polyline: ", IDS_TOR_SELECT_POLYLINE));
        peoPolyline.SetRejectMessage(LoadResourcesHelper.GetDllString("\nYou must select Line or Polyline. ", IDS_TOR_MUST_SELECT_POLYLINE));
        peoPolyline.AddAllowedClass(typeof(Polyline), false);
        peoPolyline.AddAllowedClass(typeof(Line), false);
        PromptEntityResult perPolyline = ed.GetEntity(peoPolyline);
        if (perPolyline.Status != PromptStatus.OK)
            return;

        ObjectId polylineId = perPolyline.ObjectId;
        // The picked point is in UCS; it is taken to WCS to be compared with the polyline's
        // vertices in GetClosestSegmentIndex.
        Point3d pickPt = perPolyline.PickedPoint.TransformBy(ed.CurrentUserCoordinateSystem);

        PromptKeywordOptions pko = new PromptKeywordOptions("\n" + LoadResourcesHelper.GetDllString("Text position relative to segment/arc [Start/Center/End] <Center>: ", IDS_ALIGN_OPTIONS));
        pko.AllowNone = true;

        string kwStart = LoadResourcesHelper.GetDllString("Start", IDS_TOR_SX);
        string kwMid = LoadResourcesHelper.GetDllString("Center", IDS_HM_CENTERED);
        string kwEnd = LoadResourcesHelper.GetDllString("End", IDS_TOR_DX);

        pko.Keywords.Add(kwStart);
        pko.Keywords.Add(kwMid);
        pko.Keywords.Add(kwEnd);

        PromptResult pr = ed.GetKeywords(pko);
        // Esc ends the command; an empty input, or any other non-OK status, defaults to the
        // centre keyword.
        if (pr.Status == PromptStatus.Cancel)
            return;
        string alignment = (pr.Status == PromptStatus.OK ? pr.StringResult : kwMid);

        PromptKeywordOptions pko2 = new PromptKeywordOptions("\n" + LoadResourcesHelper.GetDllString("Select the vertical justification relative to segment/arc [Top/Middle/Bottom] ", IDS_JUSTIFY_OPTIONS));
        pko2.AllowNone = true;

        string verticalStart = LoadResourcesHelper.GetDllString("Top", IDS_TOR_TOP);
        string verticalMid = LoadResourcesHelper.GetDllString("Middle", IDS_TOR_MIDDLE);
        string verticalEnd = LoadResourcesHelper.GetDllString("Bottom", IDS_TOR_BOTTOM);

        pko2.Keywords.Add(verticalStart);
        pko2.Keywords.Add(verticalMid);
        pko2.Keywords.Add(verticalEnd);

        pr = ed.GetKeywords(pko2);
        if (pr.Status == PromptStatus.Cancel)
            return;
        // Same rule as the first prompt: Esc ends the command, anything but a keyword falls back
        // to the middle option.
        string verticalJustify = (pr.Status == PromptStatus.OK ? pr.StringResult : verticalMid);

        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            Entity plEnt = tr.GetObject(polylineId, OpenMode.ForRead) as Entity;
            Entity txt = tr.GetObject(textId, OpenMode.ForWrite) as Entity;

            Point3d targetPt = Point3d.Origin;
            Vector3d targetVec = Vector3d.XAxis;
            double angle = 0;
            Polyline poly = plEnt as Polyline;
            if (poly != null)
            {
                // The segment nearest the WCS pick point is the one the text is placed on.
                int segIdx = GetClosestSegmentIndex(poly, pickPt);
                if (segIdx < 0)
                {
                    ed.WriteMessage("\n" + LoadResourcesHelper.GetDllString("No segment found here ", IDS_TOR_SELECT_SEGMENT_WARNING));
                    // Returning inside the transaction without a commit leaves the text unchanged.
                    return;
                }

                // Segment i runs from parameter i to i + 1; epsilon keeps the parameter inside it,
                // so the point and tangent belong to this segment and not its neighbour at a
                // shared vertex, e.g. segment 2 gives 2.000001, 2.5 or 2.999999.
                double epsilon = 0.000001;
                double param;

                if (alignment == kwStart)
                {
                    param = segIdx + epsilon;
                }
                else if (alignment == kwEnd)
                {
                    param = segIdx + 1 - epsilon;
                }
                else
                {
                    param = segIdx + 0.5;
                }


                targetPt = poly.GetPointAtParameter(param);
                // The first derivative is the tangent at that parameter, following the polyline's
                // vertex order; on an arc segment it is the tangent at the chosen point.
                targetVec = poly.GetFirstDerivative(param);
                angle = Math.Atan2(targetVec.Y, targetVec.X);
            }
            else
            {
                Line line = plEnt as Line;
                if (line != null)
                {
                    // Start and end use the line's endpoints, any other choice its midpoint.
                    if (alignment == kwStart) targetPt = line.StartPoint;
                    else if (alignment == kwEnd) targetPt = line.EndPoint;
                    else targetPt = new Point3d(
                        (line.StartPoint.X + line.EndPoint.X) / 2.0,
                        (line.StartPoint.Y + line.EndPoint.Y) / 2.0,
                        (line.StartPoint.Z + line.EndPoint.Z) / 2.0);

                    targetVec = line.StartPoint.GetVectorTo(line.EndPoint);
                    angle = line.Angle;
                }
            }

            // The angle is taken from the tangent in both branches, so a Line's text follows its
            // start-to-end direction; if neither branch ran, the X axis gives 0.
            angle = Math.Atan2(targetVec.Y, targetVec.X);

            // The along-segment choice picks Left, Center or Right and the vertical one Top,
            // Bottom or Middle by default, e.g. End with Top gives TopRight; both are matched
            // against the localised keyword strings.
            AttachmentPoint justify = AttachmentPoint.MiddleCenter;
            if (verticalJustify == verticalStart) // per testo in alto
            {
                if (alignment == kwStart)
                    justify = AttachmentPoint.TopLeft;
                else if (alignment == kwEnd)
                    justify = AttachmentPoint.TopRight;
                else
                    justify = AttachmentPoint.TopCenter;
            }
            else if (verticalJustify == verticalEnd)
            {
                if (alignment == kwStart)
                    justify = AttachmentPoint.BottomLeft;
                else if (alignment == kwEnd)
                    justify = AttachmentPoint.BottomRight;
                else
                    justify = AttachmentPoint.BottomCenter;
            }
            else
            {
                if (alignment == kwStart)
                    justify = AttachmentPoint.MiddleLeft;
                else if (alignment == kwEnd)
                    justify = AttachmentPoint.MiddleRight;
                else
                    justify = AttachmentPoint.MiddleCenter;
            }

            // imposta testo
            DBText dbText = txt as DBText;
            if (dbText != null)
            {
                // For every justification produced above, the DBText is anchored by its
                // AlignmentPoint, so Justify is set first and the point then fixes the text at
                // targetPt.
                dbText.Justify = justify;
                dbText.AlignmentPoint = targetPt;
                dbText.Rotation = angle;

                if (dbText.Justify != AttachmentPoint.BaseLeft)
                {
                    dbText.AlignmentPoint = targetPt;
                }
                else
                {
                    dbText.Position = targetPt;
                }
            }
            else
            {
                MText mText = txt as MText;
                if (mText != null)
                {
                    // Attachment chooses which point of the MText box lies on Location, the same
                    // nine positions used for DBText.
                    mText.Attachment = justify;
                    mText.Location = targetPt;
                    mText.Rotation = angle;
                }
            }

            tr.Commit();
        }
    }

    /// <summary>
    /// Returns the index of the segment with the smallest 3D distance to pickPt; a closed polyline
    /// adds the segment from the last vertex back to vertex 0 through the modulo, so 4 vertices
    /// give 3 segments when open and 4 when closed. Ties keep the earlier segment, and -1 is
    /// returned only when there is no segment at all.
    /// </summary>
    private int GetClosestSegmentIndex(Polyline poly, Point3d pickPt)
    {
        int segIndex = -1;
        double minDist = double.MaxValue;
        int vertexCount = poly.NumberOfVertices;
        int segmentCount = poly.Closed ? vertexCount : vertexCount - 1;

        for (int i = 0; i < segmentCount; i++)
        {
            Point3d p1 = poly.GetPoint3dAt(i);
            Point3d p2 = poly.GetPoint3dAt((i + 1) % vertexCount);
            // The vertices come in WCS, which is why the pick point was transformed out of UCS
            // before this call.
            double dist = new LineSegment3d(p1, p2).GetDistanceTo(pickPt);
            if (dist < minDist)
            {
                minDist = dist;
                segIndex = i;
            }
        }

        return segIndex;
    }
}
}
