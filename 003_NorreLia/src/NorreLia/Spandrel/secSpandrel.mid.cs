/*
 * Lays out the reinforcement of one beam cross-section and turns it into drawable entities. The
 * setters fill in section coordinates: centers for the top and bottom flexural bars and their
 * added bars, centers for the horizontal bars, outlines for the vertical stirrups, and centers for
 * the diagonal bars. Each setter also tags what it touches with an XData key. Every setter
 * branches on `mesh`: when it is 1 the bars sit in one column at `width / 2`, and otherwise they
 * form left and right columns set in from `covers`. The leader-text methods read the centers and
 * polylines the setters produce, so the setters must run first. The `...toEntity` and `...Toenity`
 * methods then collect the `Section`, `Polyline` or `Leader` objects into `Entities`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Math = System.Math;
using NorreLia.Application;

namespace NorreLia.Spandrel {
    /// <summary>
    /// عملیات کلی تیر عمود بر امتداد تیر گهواره ای شکل
    /// </summary>
    public partial class SecSpandrel {

        #region تعیین موقعیت خاموت ها

        /// <summary>
        /// تعیین موقعیت فلکسور بالایی تیر عمود بر امتداد گهواره ای
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidSecFlexuralTopPosition() {
            // فلکسور بالایی تیر

            if (mesh == 1) {
                // فرض بر حدید پایین بودن فاصله تا مرکز میلگرد دو شبکه ای. با این فرض
                var flexuralTop = MidSecflexuraltop.Main[0];
                // With `mesh` equal to 1 the conditional always picks `width / 2`. The height puts
                // the bar's top edge on the top cover line: height 0.6, `covers.Top` 0.05 and
                // radius 0.01 give y = 0.54.
                flexuralTop.center =
                    new Point(mesh == 1? width / 2 : covers.Left + flexuralTop.Radius,
                        height - covers.Top - flexuralTop.Radius);

                // The center is copied onto `Section` because `MidSecflexuretoEntity` exports
                // `Section`, not the `SecRebar` itself.
                flexuralTop.Section.Center = flexuralTop.center;
                var sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralTop.Section.XData[sign] = "1";

                // تعیین موقعیت میلگرد های افزوده فلکسور بالایی
                // برای موقعیت بندی آن
                // 25cm :فاصله میان دوشبکه میلگرد ها
                double meshDistance = 0.25;
                // Added bars split the fixed 0.25 span into `Added.Count + 1` equal gaps. With 2
                // added bars each gap is 0.25 / 3 ≈ 0.083. With no added bars the loop below does
                // nothing.
                double flexuralTopAdditionStep = meshDistance / (MidSecflexuraltop.Added.Count + 1);
                double d = flexuralTopAdditionStep;
                foreach (var item in MidSecflexuraltop.Added) {
                    // Added bars stack downward from the inner cover line in the same column as
                    // the main bar. Only `d` is subtracted, not the bar radius, so with 2 bars
                    // they sit about 0.083 and 0.167 below `height - covers.Top`.
                    item.center = new Point(mesh == 1 ? width / 2 : covers.Left + item.Radius, height - covers.Top - d);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    d += flexuralTopAdditionStep;
                }
            }
            else {

                //تعیین موقعیت فلکسور بالایی
                var flexuralTopLeft = MidSecflexuraltop.Main[0];
                // This branch needs at least two `Main` bars. `Main[0]` goes in the left corner
                // and `Main[1]` in the right corner.
                var flexuralTopRight = MidSecflexuraltop.Main[1];
                
                // The corner bar is lowered by its own radius, by the radius of the matching
                // `Midflexuraltop` bar and by 0.035. With height 0.6, cover 0.05 and both radii
                // 0.01, y = 0.6 − 0.05 − 0.01 − 0.01 − 0.035 = 0.495.
                flexuralTopLeft.center =
                    new Point( covers.Left + flexuralTopLeft.Radius,
                        height - covers.Top - flexuralTopLeft.Radius- Midflexuraltop.Main[0].Radius-0.035);
                flexuralTopLeft.Section.Center = flexuralTopLeft.center;
                var sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralTopLeft.Section.XData[sign] = "1";
                
                // The right corner mirrors the left one from `width - covers.Right`, and its drop
                // uses `Midflexuraltop.Main[1].Radius`.
                flexuralTopRight.center =
                    new Point(width-covers.Right-flexuralTopRight.Radius,
                        height - covers.Top - flexuralTopRight.Radius- Midflexuraltop.Main[1].Radius-0.035);
                flexuralTopRight.Section.Center = flexuralTopRight.center;
                sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralTopRight.Section.XData[sign] = "1";
                
                // `step` is the horizontal distance between the two corner bar centers. Width 0.4,
                // side covers 0.05 and radii 0.01 give 0.4 − 0.1 − 0.02 = 0.28.
                double step = width - covers.Left- covers.Right-flexuralTopLeft.Radius-flexuralTopRight.Radius;
                // The gap between corners is split into `Added.Count + 1` parts. With 3 added bars
                // each part is 0.07.
                double flexuralTopStep = step / (MidSecflexuraltop.Added.Count + 1);
                double d = flexuralTopStep;
                foreach (var item in MidSecflexuraltop.Added) {
                    // X counts from the left corner center. With the numbers above the added bars
                    // land at 0.13, 0.20 and 0.27, between the corners at 0.06 and 0.34. Y uses
                    // the drop from `Midflexuraltop.Main[0]` for every added bar.
                    item.center = new Point(covers.Left + flexuralTopLeft.Radius+ d, height - covers.Top - item.Radius-Midflexuraltop.Main[0].Radius-0.035);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    d += flexuralTopStep;
                }
            }
        }

        /// <summary>
        /// تعیین موقعیت فلکسور پایینی تیر عمود بر امتداد گهواره ای
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidSecFlexuralBottomPosition() {
            // فلکسور پایینی تیر


            if (mesh == 1) {
                //فلکسور پایین
                // فرض بر حدید پایین بودن فاصله تا مرکز میلگرد دو شبکه ای. با این فرض
                var flexuralBottom = MidSecflexuralbottom.Main[0];
                // The bottom main bar is raised above the bottom cover by its own radius, the
                // radius of `Midflexuralbottom.Main[0]` and 0.035. With cover 0.05 and radii 0.01,
                // y = 0.105.
                flexuralBottom.center =
                    new Point(mesh == 1? width / 2 : covers.Left + flexuralBottom.Radius,
                        covers.Bottom + flexuralBottom.Radius+Midflexuralbottom.Main[0].Radius+0.035);
                flexuralBottom.Section.Center = flexuralBottom.center;
                var sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralBottom.Section.XData[sign] = "1";

                // تعیین موقعیت میلگرد های افزوده فلکسور پایینی
                // برای موقعیت بندی آنها
                // 25cm :فاصله میان دوشبکه میلگرد ها
                double meshDistance = 0.25;
                // This is the same split as for the top: `Added.Count + 1` equal gaps across 0.25,
                // so one added bar gets a gap of 0.125.
                double flexuralBottomAdditionStep = meshDistance / (MidSecflexuralbottom.Added.Count + 1);
                double d = flexuralBottomAdditionStep;

                foreach (var item in MidSecflexuralbottom.Added) {
                    // Added bars climb from `covers.Bottom` by `d` in the center column, with no
                    // radius added. The first bar of two sits about 0.083 above the cover line.
                    item.center =
                        new Point(
                            mesh == 1 ? width / 2 : covers.Left + item.Radius,
                            covers.Bottom+d);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    d += flexuralBottomAdditionStep;
                }
            }
            else {
                //فلکسور پایین

                var flexuralBottom = MidSecflexuralbottom.Main[0];
                // The two-mesh bottom layer also needs at least two `Main` bars, placed at the
                // left and right corners.
                var flexuralBottom1 = MidSecflexuralbottom.Main[1];
                
                flexuralBottom.center =
                    new Point(covers.Left + flexuralBottom.Radius,
                        covers.Bottom + flexuralBottom.Radius+Midflexuralbottom.Main[0].Radius+0.035);
                flexuralBottom.Section.Center = flexuralBottom.center;
                var sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralBottom.Section.XData[sign] = "1";
                
                // Both bottom corners take their extra lift from
                // `Midflexuralbottom.Main[0].Radius`, so they share one height when the two corner
                // radii are equal.
                flexuralBottom1.center =
                    new Point(width-covers.Right-flexuralBottom1.Radius,
                        covers.Bottom + flexuralBottom1.Radius+Midflexuralbottom.Main[0].Radius+0.035);
                flexuralBottom1.Section.Center = flexuralBottom1.center;
                sign = "VALDANEX_SPND_SEC_FLEXURE";
                flexuralBottom1.Section.XData[sign] = "1";
                
                // The span between the bottom corner centers is divided the same way as the top
                // layer: `Added.Count + 1` gaps measured from the left corner center.
                double step = width - covers.Left- covers.Right-flexuralBottom.Radius-flexuralBottom1.Radius;
                double flexuralBottomStep = step / (MidSecflexuralbottom.Added.Count + 1);
                double d = flexuralBottomStep;
                foreach (var item in MidSecflexuralbottom.Added) {
                    // Added bottom bars share the corner height formula with their own radius
                    // substituted, so bars of equal size line up with the corners.
                    item.center = new Point(covers.Left + flexuralBottom.Radius+ d, covers.Bottom + item.Radius+Midflexuralbottom.Main[0].Radius+0.035);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";

                    d += flexuralBottomStep;
                }
            }
        }

        /// <summary>
        /// تعیین موقعیت فلکسور تیر عمود بر امتداد گهواره ای
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidSecFlexuralPosition() {
            // Top and bottom write separate lists and read no result of each other, so the call
            // order does not change the outcome.
            setMidSecFlexuralTopPosition();
            setMidSecFlexuralBottomPosition();
        }

        /// <summary>
        /// لیست فلکسور تیر عمود بر امتداد گهواره ای
        /// </summary>
        List<List<SecRebar>> midSecFlexural {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The four lists themselves are added, not copies. A caller that changes a
                // returned inner list changes the section's bar lists.
                var s = new List<List<SecRebar>>();
                s.Add(MidSecflexuraltop.Main);
                s.Add(MidSecflexuraltop.Added);
                s.Add(MidSecflexuralbottom.Main);
                s.Add(MidSecflexuralbottom.Added);
                return s;
            }
        }

        /// <summary>
        /// تبدیل فلکسورهایی که در لیست قرار دارند به موجودیت تیر عمود بر امتداد گهواره ای
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities MidSecflexuretoEntity() {
            var entities = new Entities();
            // Bars are emitted in a fixed order: top main, top added, bottom main, bottom added.
            // Only each bar's `Section` goes into the result, so centers must already be set.
            foreach (var a in midSecFlexural) {
                foreach (var rebar in a) {
                    entities.Add(rebar.Section);
                }
            }

            return entities;
        }

        /// <summary>
        /// تعیین موقعیت خاموت های افقی سمت چپ 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidLeftHorizontalStirrupPosition() {
            // In a single mesh there is one column of horizontal bars on the centerline. Two
            // meshes place one column near each side face.
            if (mesh == 1) {
                var bottomflexure = Midflexuralbottom.Main[0];   // フレクサー底
                var topflexure = Midflexuraltop.Main[0];  // フレクサートップ
                // The clear height runs from the bottom bar's top edge to the top bar's bottom
                // edge. Height 0.6, covers 0.05 and radii 0.01 give 0.48.
                double clearHeight = height - covers.Top - covers.Bottom - bottomflexure.Radius - topflexure.Radius;
                // The divisor comes from `horizontalStirrup.Left.Count`, while the loop walks
                // `MidhorizontalStirrup.Left`. With 3 bars the step is 0.48 / 4 = 0.12, so the
                // bars sit at 0.18, 0.30 and 0.42.
                double step = clearHeight / (horizontalStirrup.Left.Count + 1);
                double d = step;
                foreach (var horizontalBar in MidhorizontalStirrup.Left) {
                    // X backs off from the centerline by the difference between the top bar radius
                    // and this bar's radius. Equal radii put the bar exactly on `width / 2`.
                    horizontalBar.center = new Point(
                        width / 2 - Math.Abs(Midflexuraltop.Main[0].Radius - horizontalBar.Radius),
                        covers.Bottom + bottomflexure.Radius + d);
                    horizontalBar.Section.Center = horizontalBar.center;
                    horizontalBar.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                    d = d + step;

                }

            }
            else {
                var bottomflexure = Midflexuralbottom.Main[0];   // フレクサー底
                var topflexure = Midflexuraltop.Main[0];  // フレクサートップ
                double clearHeight = height - covers.Top - covers.Bottom - bottomflexure.Radius - topflexure.Radius;
                double step = clearHeight / (horizontalStirrup.Left.Count + 1);
                double d = step;
                foreach (var horizontalBar in MidhorizontalStirrup.Left) {
                    // In two meshes the left column is aligned with the left corner bars, at
                    // `covers.Left` plus the bottom bar radius.
                    horizontalBar.center = new Point(covers.Left + bottomflexure.Radius,
                        covers.Bottom + bottomflexure.Radius + d);
                    horizontalBar.Section.Center = horizontalBar.center;
                    horizontalBar.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                    d = d + step;

                }

            }
        }

        /// <summary>
        /// تعیین موقعیت خاموت های افقی سمت راست
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidRightHorizontalStirrupPosition() {
            if (mesh == 1) {
                // A single mesh has only the center column, which the left method places, so the
                // right bars are left untouched.
                return;
            }

            var bottomflexure = Midflexuralbottom.Main[0];   // フレクサー底
            var topflexure = Midflexuraltop.Main[0];  // フレクサートップ
            double clearHeight = height - covers.Bottom - covers.Top - bottomflexure.Radius - topflexure.Radius;
            // The spacing follows the same rule as the left column but is counted from
            // `horizontalStirrup.Right.Count`.
            double step = clearHeight / (horizontalStirrup.Right.Count + 1);
            double d = step;

            foreach (var horizontalBar in MidhorizontalStirrup.Right) {
                // The right column mirrors the left one from `width - covers.Right`, using the
                // bottom bar radius as the inset.
                horizontalBar.center = new Point(width - covers.Right - bottomflexure.Radius,
                    covers.Bottom + bottomflexure.Radius + d);
                horizontalBar.Section.Center = horizontalBar.center;
                horizontalBar.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                d = d + step;
            }
        }

        /// <summary>
        /// تعیین موقعیت خاموت های افقی سمت چپ و راست
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidHorizontalStirrupPosition() {
            // The right and left setters write separate lists, so neither depends on the other
            // running first.
            setMidRightHorizontalStirrupPosition();
            setMidLeftHorizontalStirrupPosition();
        }

        /// <summary>
        /// لیست خاموت های افقی سمت چپ و راست در تیر 
        /// </summary>
        List<SecRebar> midHShearal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A new list is built on each read: all left bars, then all right bars. Adding to
                // the result does not alter the stirrup lists.
                var sections = new List<SecRebar>();
                sections.AddRange(MidhorizontalStirrup.Left);
                sections.AddRange(MidhorizontalStirrup.Right);
                return sections;
            }
        }

        /// <summary>
        /// تبدیل خاموت های افقی موجود در لیست خاموت های افقی سمت چپ و راست به موجودیت
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities MidHshearaltoEntity() {
            var entities = new Entities();
            // Only `Section` objects are exported, so `setMidHorizontalStirrupPosition` must have
            // run for the centers to be meaningful.
            foreach (var rebar in midHShearal) {
                entities.Add(rebar.Section);
            }

            return entities;
        }
        #endregion

        #region تعیین موقعیت خیط 

        /// <summary>
        /// Each read returns a fresh copy of `midshearalleaders`. Changing the copy leaves the
        /// stored leaders unchanged.
        /// </summary>
        private List<Leader> midshearalleader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                var shearalLeaders =
                    new List<Leader>();
                foreach (var leader in midshearalleaders) {
                    shearalLeaders.Add(leader);
                }

                return shearalLeaders;
            }
        }

        /// <summary>
        /// تبدیل خیط های تیر عمود بر امتداد گهواره ای به موجودیت
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities MidShearalleaderToenity() {
            // This exports every horizontal-bar leader collected so far. It is empty until
            // `midsetShearalTxt` has run.
            var entities = new Entities();
            foreach (var leader in midshearalleader) {
                entities.Add(leader);
            }

            return entities;
        }

        /// <summary>
        /// تعیین متن خیت خاموت های افقی
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void midsetShearalTxt() {
            // This reads `Left[0]` of both `horizontalStirrup` and `MidhorizontalStirrup`. Both
            // lists must be non-empty, and the positions must already be set.
            if (mesh == 1) {
                string leaderText;
                double diameter =
                    horizontalStirrup.Left[0].Diameter * 1000; // روز2020-تغییر یونیت
                // `step` starts as the millimetre value. A `userUnit` other than "mm", "cm" or "m"
                // keeps that value in this branch.
                double step = horizontalStirrup.Step * 1000;

                // روز2020-تغییر یونیت
                if (userUnit == "mm")
                    step = horizontalStirrup.Step * 1000;
                if (userUnit == "cm")
                    step = horizontalStirrup.Step * 100;
                if (userUnit == "m")
                    step = horizontalStirrup.Step;
                // A zero diameter is shown as "?" in the text. Otherwise the metres value times
                // 1000 is printed, so 0.012 prints about 12.
                if (diameter == 0) {
                    leaderText = "~?@" + step.ToString();
                }
                else {
                    leaderText = "~" + diameter.ToString() + "@" +
                                                 step.ToString();
                }

                // The leader starts at the first left bar. Spacing grows upward from the bottom,
                // so this is the lowest bar in the column.
                var barPoint = new Point(MidhorizontalStirrup.Left[0].Section.Center.X,
                    MidhorizontalStirrup.Left[0].Section.Center.Y);
                // The elbow sits up and to the right of the bar, offset by half and a third of
                // `width` scaled by `leaderFarness`. Width 0.4 with `leaderFarness` 1 gives an
                // offset of (+0.2, +0.133).
                var elbowPoint = new Point(barPoint.X + ((width / 2) * leaderFarness),
                    barPoint.Y + ((width / 3) * leaderFarness));
                var leader = new Leader(leaderText, barPoint, elbowPoint);
                leader.XData["VALDANEX_SPND_SEC_HORIZONTAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_HORIZONTAL_TXT"] = "1";
                // Each call appends another leader rather than replacing one, so calling it twice
                // yields two leaders.
                midshearalleaders.Add(leader);
            }
            else {
                string leaderText;
                double diameter =
                    horizontalStirrup.Right[0].Diameter * 1000; // روز2020-تغییر یونیت
                // Here `step` starts at 0, so an unrecognised `userUnit` prints a step of 0. A
                // step of 0.15 with "cm" prints 15.
                double step = 0;
                if (userUnit == "mm")
                    step = horizontalStirrup.Step * 1000;
                if (userUnit == "cm")
                    step = horizontalStirrup.Step * 100;
                if (userUnit == "m")
                    step = horizontalStirrup.Step;
                if (diameter == 0) {
                    leaderText = "~?@" + step.ToString();
                }
                else {
                    leaderText = "~" + diameter.ToString() + "@" +
                                                 step.ToString();
                }

                // The leader points at the bar just below the middle of the right column. With 4
                // bars the index is 1. With a single bar the index is 0.
                int index = Math.Max(0, MidhorizontalStirrup.Right.Count / 2 - 1);
                var barPoint = new Point(MidhorizontalStirrup.Right[index].Section.Center.X,
                    MidhorizontalStirrup.Right[index].Section.Center.Y);
                // These offsets are fixed lengths scaled by `leaderFarness`, not by `width`. With
                // `leaderFarness` 1 the elbow is at bar + (0.15, 0.3) and the landing at bar +
                // (0.16, 0.3), a short level tail to the right.
                var elbowPoint = new Point(
                    barPoint.X + (0.15 * leaderFarness),
                    barPoint.Y + (0.3 * leaderFarness));
                var landingPoint =
                    new Point(barPoint.X + (0.16 * leaderFarness),
                        barPoint.Y + (0.3 * leaderFarness));

                var leader = new Leader(leaderText, barPoint,
                    elbowPoint,
                    landingPoint);
                leader.XData["VALDANEX_SPND_SEC_HORIZONTAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_HORIZONTAL_TXT"] = "1";
                midshearalleaders.Add(leader);
            }
        }


        #endregion
        #region تعیین موقعیت خاموت های عمودی

        /// <summary>
        /// تعیت موقعیت خاموت های عمودی سمت چپ
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidLeftVerticalStirrupPosition() {
            // With a single mesh the vertical stirrup is drawn as a thin closed rectangle left of
            // the centerline. With two meshes both stirrups become open outlines hooked around the
            // corner bars.
            if (mesh == 1) {
                var points = new List<Point>();
                var leftStirrup = MidVerticalStirrup.Left[0];
                // The bottom corner sits one bottom-bar radius left of center and below the bottom
                // main bar's center. That drop is the top-bar radius plus the stirrup radius.
                var bottomPoint = new Point(width / 2 - flexuralbottom.Main[0].Radius,
                    flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius -
                    VerticalStirrup.Left[0].Radius);
                // The upper corner shares that X and sits above the top main bar's center by the
                // same radius sum. This side therefore spans the full bar column.
                var uptPoint = new Point(width / 2 - flexuralbottom.Main[0].Radius,
                    flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius +
                    VerticalStirrup.Left[0].Radius);

                var newUp = new Point(uptPoint.X - leftStirrup.Diameter, uptPoint.Y);
                var newBottom = new Point(bottomPoint.X - leftStirrup.Diameter, bottomPoint.Y);
                points.Add(bottomPoint);
                points.Add(uptPoint);
                points.Add(newUp);
                points.Add(newBottom);

                // Points go bottom, up, shifted up, shifted bottom, so closing the polyline yields
                // a rectangle one stirrup diameter wide.
                var rectangle = new Polyline(points.ToArray(), closed: true);
                leftStirrup.Polyline = rectangle;
                // `leftStirrup` and `MidVerticalStirrup.Left[0]` are the same element, so this
                // assigns the same outline again before tagging it.
                MidVerticalStirrup.Left[0].Polyline = rectangle;
                MidVerticalStirrup.Left[0].Polyline.XData["VALDANEX_SPND_SEC_VERTICAL"] = "1";
                // The diameter is copied from `VerticalStirrup.Left[0]` only after the outline is
                // built, so it affects later readers, not this geometry.
                leftStirrup.Diameter = VerticalStirrup.Left[0].Diameter;
            }
            else {
                var points = new List<Point>();
                var leftStirrup = MidVerticalStirrup.Left[0];
                // The path starts under the right bottom bar, runs left beneath the left bottom
                // bar, rises outside the left top bar and ends over the right top bar. This wraps
                // the left side.
                var bottomPoint = new Point(flexuralbottom.Main[1].center.X,
                    flexuralbottom.Main[1].center.Y - flexuraltop.Main[0].Radius -
                    VerticalStirrup.Right[0].Radius);
                var upPoint = new Point(flexuralbottom.Main[0].center.X - flexuraltop.Main[0].Radius -
                                        VerticalStirrup.Right[0].Radius,
                    flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius -
                    VerticalStirrup.Right[0].Radius);
                var newUp = new Point(
                    flexuraltop.Main[0].center.X - flexuraltop.Main[0].Radius - VerticalStirrup.Right[0].Radius,
                    flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius +
                    VerticalStirrup.Right[0].Radius);
                var newBottom = new Point(flexuraltop.Main[1].center.X,
                    flexuraltop.Main[1].center.Y + flexuraltop.Main[0].Radius + VerticalStirrup.Right[0].Radius);
                points.Add(bottomPoint);
                points.Add(upPoint);
                points.Add(newUp);
                points.Add(newBottom);
                // The outline is left open, so it draws three legs rather than a closed loop.
                var outline = new Polyline(points.ToArray(), closed: false);

                leftStirrup.Polyline = outline;
                MidVerticalStirrup.Left[0].Polyline = outline;
                MidVerticalStirrup.Left[0].Polyline.XData["VALDANEX_SPND_SEC_VERTICAL"] = "1";
                leftStirrup.Diameter = VerticalStirrup.Left[0].Diameter;
            }
        }

        /// <summary>
        /// تعیین موقعیت خاموت های عمودی سمت راست
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidRightVerticalStirrupPosition() {
            if (mesh == 1) {
                return;
                
            }

            var points = new List<Point>();
            // The right outline mirrors the left one around the right corner bars. It is offset by
            // twice the stirrup radius above and below the bars, where the left uses one radius.
            var bottomPoint = new Point(flexuralbottom.Main[0].center.X,
                flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius - 2* VerticalStirrup.Right[0].Radius);
            var upPoint = new Point(
                flexuralbottom.Main[1].center.X + flexuraltop.Main[0].Radius + VerticalStirrup.Right[0].Radius,
                flexuralbottom.Main[1].center.Y - flexuraltop.Main[0].Radius -
                2* VerticalStirrup.Right[0].Radius);
            var newUp = new Point(
                flexuraltop.Main[1].center.X + flexuraltop.Main[1].Radius + VerticalStirrup.Right[0].Radius,
                flexuraltop.Main[1].center.Y + flexuraltop.Main[0].Radius +
                2* VerticalStirrup.Right[0].Radius);
            var newBottom = new Point(flexuraltop.Main[0].center.X,
                flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius + 2* VerticalStirrup.Right[0].Radius);
            points.Add(bottomPoint);
            points.Add(upPoint);
            points.Add(newUp);
            points.Add(newBottom);

            var outline = new Polyline(points.ToArray(), closed: false);
            // The right stirrup receives the outline and takes its diameter from
            // `VerticalStirrup.Right[0]`. That list and both `flexuralbottom.Main` and
            // `flexuraltop.Main` need at least two bars.
            var rightStirrup = MidVerticalStirrup.Right[0];
            rightStirrup.Polyline = outline;
            MidVerticalStirrup.Right[0].Polyline = outline;
            MidVerticalStirrup.Right[0].Polyline.XData["VALDANEX_SPND_SEC_VERTICAL"] = "1";
            rightStirrup.Diameter = VerticalStirrup.Right[0].Diameter;
        }

        /// <summary>
        /// تعیین موقعیت خاموت های عمودی سمت راست و چپ
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidVeticalStirrupPosition() {
            // The left and right setters write to different stirrups, so their order does not
            // matter.
            setMidLeftVerticalStirrupPosition();
            setMidRightVerticalStirrupPosition();
        }

        /// <summary>
        /// لیست خاموت های عمودی سمت چپ و راست در تیر 
        /// </summary>
        List<SecRebar> MidVshearal {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // A new list is built on each read, holding the left stirrups then the right ones.
                var MidVshearal = new List<SecRebar>();
                MidVshearal.AddRange(MidVerticalStirrup.Left);
                MidVshearal.AddRange(MidVerticalStirrup.Right);
                return MidVshearal;
            }
        }

        /// <summary>
        /// تبدیل خاموت های عمودی موجود در لیست خاموت های عمودی سمت چپ و راست به موجودیت
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities MidVshearaltoEntity() {
            // Vertical stirrups are exported as their `Polyline`, not `Section`. A single mesh
            // exports only the left outline, and any other mesh exports the left and the right.
            var entities = new Entities();
            if (mesh == 1) {
                entities.Add(MidVerticalStirrup.Left[0].Polyline); }
            else {
                entities.Add(MidVerticalStirrup.Left[0].Polyline);
                entities.Add(MidVerticalStirrup.Right[0].Polyline);
            }
            return entities;
        }
        #endregion
        #region تعیین موقعیت خیط خاموت های عمودی

        private List<Leader> midverticalshearalleader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                var shearalLeaders = new List<Leader>();
                // This is a fresh copy of `midverticalshearalleaders`, so callers cannot change
                // the stored list through it.
                foreach (var leader in midverticalshearalleaders) {
                    shearalLeaders.Add(leader);
                }

                return shearalLeaders;
            }
        }

        /// <summary>
        /// تبدیل خیط های عمودی تیر عمود بر امتداد گهواره ای به موجودیت
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities MidShearalVerticalleaderToenity() {
            // This returns every vertical-stirrup leader accumulated so far. It is empty until
            // `midsetVerticalShearalTxt` runs.
            var entities = new Entities();
            foreach (var leader in midverticalshearalleader) {
                entities.Add(leader);
            }

            return entities;
        }

        /// <summary>
        /// تعیین متن خیت خاموت های عمودی
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void midsetVerticalShearalTxt() {
            // Both branches build the text from `VerticalStirrup1`. They must run after
            // `setMidVeticalStirrupPosition`, because the anchor is read from the stirrup
            // polyline.
            if (mesh == 1) {
                string verticalStirrup;
                // Unlike the horizontal label there is no "?" case, so a zero diameter is printed
                // as a number.
                double verticalStirrupDiameter = VerticalStirrup1.Left[0].Diameter * 1000; // روز2020-تغییر یونیت
                // The step defaults to 0 and is converted only for "mm", "cm" and "m". The "cm"
                // unit multiplies by 100.
                double verticalStirrupstep = 0;
                if (userUnit == "mm")
                    verticalStirrupstep = VerticalStirrup1.Step * 1000;
                if (userUnit == "cm")
                    verticalStirrupstep = VerticalStirrup1.Step * 100;
                if (userUnit == "m")
                    verticalStirrupstep = VerticalStirrup1.Step;
                verticalStirrup = "~" + verticalStirrupDiameter.ToString() + "@" + verticalStirrupstep.ToString();
                // The anchor takes X from the start of the second segment and Y as the average of
                // the first segment's end points, which halves that segment's height range.
                var strP1 = new Point(MidVerticalStirrup.Left[0].Polyline.Segments[1].StartPoint.X,
                    (MidVerticalStirrup.Left[0].Polyline.Segments[0].StartPoint.Y +
                     MidVerticalStirrup.Left[0].Polyline.Segments[0].EndPoint.Y) / 2);
                // The elbow goes to the left by twice `width` and up by half `width`, both scaled
                // by `leaderFarness`. Width 0.4 with `leaderFarness` 1 gives (−0.8, +0.2).
                var strP2 = new Point(strP1.X - (width * leaderFarness * 2),
                    strP1.Y + ((width / 2) * leaderFarness));
                var leader = new Leader(verticalStirrup, strP1, strP2);
                leader.XData["VALDANEX_SPND_SEC_VERTICAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_VERTICAL_TXT"] = "1";
                midverticalshearalleaders.Add(leader);
            }
            else {
                string verticalStirrup3;
                double verticalStirrupDiameter3 = VerticalStirrup1.Left[0].Diameter * 1000; // روز2020-تغییر یونیت
                double verticalStirrupstep3 = 0;
                if (userUnit == "mm")
                    verticalStirrupstep3 = VerticalStirrup1.Step * 1000;
                if (userUnit == "cm")
                    verticalStirrupstep3 = VerticalStirrup1.Step * 100;
                if (userUnit == "m")
                    verticalStirrupstep3 = VerticalStirrup1.Step;
                verticalStirrup3 = "~" + verticalStirrupDiameter3.ToString() + "@" + verticalStirrupstep3.ToString();

                // For the open outline the anchor is the midpoint of the second segment, the leg
                // running up outside the left bars.
                var strP3 = new Point(MidVerticalStirrup.Left[0].Polyline.Segments[1].StartPoint.X,
                    (MidVerticalStirrup.Left[0].Polyline.Segments[1].StartPoint.Y +
                     MidVerticalStirrup.Left[0].Polyline.Segments[1].EndPoint.Y) / 2);
                // This mirrors the right-hand horizontal leader: elbow at (−0.15, +0.3) and
                // landing at (−0.16, +0.3) times `leaderFarness`, so the tail points left.
                var strP4 = new Point(strP3.X - (0.15 * leaderFarness),
                    strP3.Y + (0.3 * leaderFarness));
                var strP5 = new Point(strP3.X - (0.16 * leaderFarness),
                    strP3.Y + (0.3 * leaderFarness));

                var leader = new Leader(verticalStirrup3, strP3, strP4, strP5);
                leader.XData["VALDANEX_SPND_SEC_VERTICAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_VERTICAL_TXT"] = "1";
                midverticalshearalleaders.Add(leader);
            }
        }


        #endregion
        #region Diagonal Reinforcementهای مورب Meshعنوان



        /// <summary>
        /// تعیین موقعیت میلگرد های مورب در شبکه فوقانی 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMidTopDiagonalReinforcment() {
            // In a single mesh only a list of exactly four diagonal bars is placed. Any other
            // count leaves every center unchanged.
            if (mesh == 1) {
                if (MidDiagonalReinforcment.Top.Count == 4) {
                    // Diagonals are grouped around the section's center point.
                    var topCenter = new Point(width / 2, height / 2);
                    int j = 0;
                    // `i` takes −1 then +1, and `j` takes 0 then 2. Each row places the pair
                    // `Top[j]` on the left and `Top[j + 1]` on the right.
                    for (int i = -1; i <= 1; i += 2) {
                        var seri1 = MidDiagonalReinforcment.Top[j];
                        var seri2 = MidDiagonalReinforcment.Top[j + 1];
                        
                        // The left bar sits a quarter width left of center, moved inward by its
                        // diameter. Width 0.4 and diameter 0.02 give x = 0.12 and a right partner
                        // at 0.28, with rows at `height / 2` ± 0.04.
                        seri1.center
                            = new Point(topCenter.X
                                        - width / 4 + seri1.Diameter, topCenter.Y + (i * width / 10));
                        seri1.Section.Center = seri1.center;
                        seri1.Section.XData["QUARELIX_SPANDREL_SEC_DIAGONAL"] = "1";

                        seri2.center
                            = new Point(topCenter.X
                                        + width / 4 - seri1.Diameter, topCenter.Y + (i * width / 10));
                        seri2.Section.Center = seri2.center;
                        seri2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        j += 2;
                    }
                }

            }
            else {
                // With two meshes, counts of 4, 6 and 8 are laid out as 2, 3 and 4 rows of pairs.
                // Other counts place nothing.
                if (MidDiagonalReinforcment.Top.Count == 4) {
                    var topCenter = new Point(width / 2, height  / 2);
                    int j = 0;
                    for (int i = -1; i <= 1; i += 2) {
                        var seri1 = MidDiagonalReinforcment.Top[j];
                        var seri2 = MidDiagonalReinforcment.Top[j + 1];

                        seri1.center
                            = new Point(topCenter.X - width / 4 + seri1.Diameter,
                                topCenter.Y + (i * width / 10));
                        seri1.Section.Center = seri1.center;
                        seri1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        seri2.center
                            = new Point(topCenter.X + width / 4 - seri1.Diameter,
                                topCenter.Y + (i * width / 10));
                        seri2.Section.Center = seri2.center;
                        seri2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        j += 2;
                    }
                }
                else if (MidDiagonalReinforcment.Top.Count == 6) {
                    var topCenter = new Point(width / 2, height / 2);
                    int j = 0;
                    for (int i = -1; i <= 1; i++) {
                        var seri1 = MidDiagonalReinforcment.Top[j];
                        var seri2 = MidDiagonalReinforcment.Top[j + 1];
                        // Rows are spread by `width / 10` plus 0.025 per step. Width 0.4 gives Y
                        // offsets of −0.065, 0 and +0.065 about `height / 2`.
                        seri1.center
                            = new Point(topCenter.X - width / 4 + seri1.Diameter,
                                topCenter.Y + (i * width / 10) + (i * 0.025));
                        seri1.Section.Center = seri1.center;
                        seri1.Section.XData["QUARELIX_SPND_SEC_DIAGONAL"] = "1";

                        // The right bar here is pulled in by its own diameter, where the four-bar
                        // layouts use the left bar's diameter.
                        seri2.center
                            = new Point(topCenter.X + width / 4 - seri2.Diameter,
                                topCenter.Y + (i * width / 10) + (i * 0.025));
                        seri2.Section.Center = seri2.center;
                        seri2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        j += 2;
                    }
                }
                else if (MidDiagonalReinforcment.Top.Count == 8) {
                    var topCenter = new Point(width / 2, height / 2);
                    int j = 0;
                    for (double i = -1.5; i <= 1.5; i += 1) {
                        var seri1 = MidDiagonalReinforcment.Top[j];
                        var seri2 = MidDiagonalReinforcment.Top[j + 1];
                        // The half-step `i` centers the rows on `height / 2`. Width 0.4 gives Y
                        // offsets of ±0.0325 and ±0.0975.
                        seri1.center
                            = new Point(topCenter.X
                                        - width / 4 + seri1.Diameter,
                                topCenter.Y + (i * width / 10) + (i * 0.025));
                        seri1.Section.Center = seri1.center;
                        seri1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        seri2.center
                            = new Point(topCenter.X
                                        + width / 4 - seri2.Diameter,
                                topCenter.Y + (i * width / 10) + (i * 0.025));
                        seri2.Section.Center = seri2.center;
                        seri2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        j += 2;
                    }
                }
            }
        }

        #endregion
    }


}
