/*
 * Imports a building from an e2k file and an mdb file into the active drawing. Each story's
 * joints, panels, openings, columns, beams, edges, braces and walls get a controller, kept both in
 * one flat list and per story. XData keys for the building, wall piers and mesh spandrels are
 * registered before drawing. Deck, two-way slab and one-way slab panel views each get a clone of a
 * sign block, each story is drawn in its own task, and each panel view then records its bound
 * entities and handles.
 */
using System;
using System.Linq;
using LanraRix;
using LanraRix.Data;
using LanraRix.Controllers;
using LanraRix.Drawing;
using LanraRix.Views;
using LanraRix.Structure;
using LanraRix.Application;
using Valdanex = NorreLia.Application.Valdanex;
using Products = NorreLia.Application.Products;
using Models = LanraRix.Models;
using Views = LanraRix.Views;
using Controllers = LanraRix.Controllers;
using Drawing = LanraRix.Drawing;
using XData = LanraRix.Application.XData;

namespace LanraRix.Commands
{
  internal static class Saze90Plus
  {
    /// <summary>
    /// Keeps the JIT from inlining this method into its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void FastImport(string e2k, string mdb)
    {
      // The software prefix is switched only for the SPIDER product, before anything is read or
      // registered.
      if (Valdanex.ProductName == Products.SPIDER) Software.Prefix = "SPID";

      var document = Document.Active;
      var database = document.Database;
      var editor = document.Editor;

      Models.Building building = null;

      // building is assigned inside this lambda and used by every later step, so this task must
      // have run before the controllers are generated.
      document.Task("Reading files...", () =>
        {
          var builder = new LanraRix.Structure.BuildingGenerator();
          var model = builder.Import(mdb, e2k);
          building = builder.GetBuilding(model);
        });
      {
        var keys = Views.Building.XDataKeys();
        XData.Register(document, keys);
      }

      var controllers = new Controllers.Controllers();
      // Keeps each story with its own controllers so the drawing loop below can run one task per
      // story.
      var storyControllers = new Couple<Models.Story, Controllers.Controllers>();
      document.Task("Generating controllers...", () =>
        {
          void action(Models.Story story)
          {
            var controllersOfStory = new Controllers.Controllers();

            void mapJoint(Models.Joint e)
            {
              controllersOfStory.Add(new Controllers.Joint(e));
            }

            void mapPanel(Models.Panel e)
            {
              controllersOfStory.Add(new Controllers.Panel(e));
            }

            void mapOpening(Models.Opening e)
            {
              controllersOfStory.Add(new Controllers.Opening(e));
            }

            void mapColumn(Models.Column e)
            {
              controllersOfStory.Add(new Controllers.Column(e));
            }

            void mapBeam(Models.Beam e)
            {
              controllersOfStory.Add(new Controllers.Beam(e));
            }

            void mapEdge(Models.Edge e)
            {
              controllersOfStory.Add(new Controllers.Edge(e));
            }

            void mapBrace(Models.Brace e)
            {
              controllersOfStory.Add(new Controllers.Brace(e));
            }

            void mapWall(Models.Wall e)
            {
              controllersOfStory.Add(new Controllers.Wall(e));
            }

            // Controllers are added kind by kind in this order, so a story's list holds its joints
            // first and its walls last.
            story.Joints
              .ForEach(mapJoint);

            story.Panels
              .ForEach(mapPanel);

            story.Openings
              .ForEach(mapOpening);

            story.Columns
              .ForEach(mapColumn);

            story.Beams
              .ForEach(mapBeam);

            story.Edges
              .ForEach(mapEdge);

            story.Braces
              .ForEach(mapBrace);

            story.Walls
              .ForEach(mapWall);

            // The same per-story list goes into the flat list, used for lookups and panel views,
            // and into the story map used for drawing.
            controllers.Add(controllersOfStory);
            storyControllers.Add(story, controllersOfStory);
          }

          building.Stories.ForEach(action);
        });
      {
        // Walls whose pier has no name are skipped, and Distinct leaves one entry per pier name,
        // so walls on piers P1, P1 and P2 give P1 and P2.
        var panelNames = controllers.OfType<Controllers.Wall>().Select(e => e.Model.Pier.Name).Where(e => e != null).Distinct().ToSet();
        var keys = Views.Building.XDataKeysOfPiers(panelNames);
        XData.Register(document, keys);
      }
      {
        var spandrels = new Set<string>();
        controllers.OfType<Controllers.Wall>().ToSet().ForEach(e => e.Model.Meshes.ForEach(m =>
          {
            // Each spandrel name is collected once, skipping empty names, from every mesh of every
            // wall.
            if (m.Spandrel.Name != string.Empty && !spandrels.Contains(m.Spandrel.Name)) spandrels.Add(m.Spandrel.Name);
          }));
        var keys = Views.Building.XDataKeysOfSpandrels(spandrels);
        // Spandrel keys are added through the document's Registers collection.
        document.Registers.Add(keys);
      }

      var panelViews = controllers.OfType<Controllers.Panel>().Select(e => e.View).ToSet();

      {
        var entities = new Entities();
        var block = Views.Helper.OneSidedSign();
        entities.Add(block);
        // The one-sided sign becomes a block named DeckBlock, which is cloned once per deck panel
        // view.
        Block sign = entities.ToBlock("DeckBlock");
        var deckViews = panelViews.Where(e => e.Model.As<Models.Panel>().Section.Is<Models.Deck>()).ToSet();
        var deckBlocks = sign.Clone(deckViews.Count);
        // Each view takes the clone at its own index, so with three deck views, view 0 gets clone
        // 0 and view 2 gets clone 2.
        deckViews.ForEach(e => e.Sign = deckBlocks.ElementAt(deckViews.IndexOf(e)));
      }

      {
        var entities = new Entities();
        var block = Views.Helper.TwoSidedSign();
        entities.Add(block);
        Block sign = entities.ToBlock("TwoWaySlabBlock");
        // Slab panels without one-way load distribution get the two-sided sign.
        var twoWaySlabViews = panelViews.Where(e => e.Model.As<Models.Panel>().Section.Is<Models.Slab>()).Where(e => !e.Model.As<Models.Panel>().Section.As<Models.Slab>().OneWayLoadDistribution).ToSet();
        var twoWaySlabBlocks = sign.Clone(twoWaySlabViews.Count);
        twoWaySlabViews.ForEach(e => e.Sign = twoWaySlabBlocks.ElementAt(twoWaySlabViews.IndexOf(e)));
      }

      {
        var entities = new Entities();
        var block = Views.Helper.OneSidedSign();
        entities.Add(block);
        Block sign = entities.ToBlock("OneWaySlabBlock");
        // Slab panels with one-way load distribution reuse the one-sided sign under a separate
        // block name.
        var oneWaySlabViews = panelViews.Where(e => e.Model.As<Models.Panel>().Section.Is<Models.Slab>()).Where(e => e.Model.As<Models.Panel>().Section.As<Models.Slab>().OneWayLoadDistribution).ToSet();
        var oneWaySlabBlocks = sign.Clone(oneWaySlabViews.Count());
        oneWaySlabViews.ForEach(e => e.Sign = oneWaySlabBlocks.ElementAt(oneWaySlabViews.IndexOf(e)));
      }

      foreach (var item in storyControllers)
      {
        Models.Story story = item.Key;
        Controllers.Controllers ctrl = item.Value;
        // Gathers the structure-mode entities of all of this story's controllers and draws them in
        // one batch.
        document.Task("Drawing story " + story.Name, () =>
        {
          Entities entities = new Entities();
          void action(Controllers.Controller c)
          {
            void add(Drawing.Entity e)
            {
              entities.Add(e);
            }
            c.View.GetEntities(Views.DraftMode.Structure).ForEach(add);
          }

          ctrl.ToSet().ForEach(action);
          entities.Draw();
          document.Refresh();
        });
        // Zooms to the drawing's extents after every story, not once at the end.
        editor.ZoomExtents();
      }

      foreach (Views.Panel item in panelViews)
      {
        var sign = item.Sign;
        var model = item.Model.As<Models.Panel>();
        {
          // Each bound of the panel model is resolved to the single structure entity drawn for it,
          // and that entity is added to the panel view's bounds.
          var bounds = model.Bounds;
          var entities = new Entities();
          foreach (var bound in bounds)
          {
            // Single throws unless the bound's view gives exactly one structure entity.
            var boundEntity = controllers.GetStructureEntities(bound).Single();
            item.Bounds.Add(boundEntity);
          }
        }
        // Runs only after the bounds are filled and every story has been drawn.
        item.SetEntitiesHandles();
      }

      // An empty task that only shows this closing message.
      document.Task("Fast import is done, Please wait for other setting...", () => { });
    }
  }
}
